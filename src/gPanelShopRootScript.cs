/*
 * HideAllPanel pushes each listed shop panel back to z 200 and brings the shop's top panel to the
 * origin.
 */
using UnityEngine;

public class gPanelShopRootScript : MonoBehaviour {
    public GameObject[] PanelList = null;
    public GameObject ShopTopPanel = null;

    public void HideAllPanel(){
        foreach(GameObject Panel in PanelList){
            Panel.transform.localPosition = new Vector3(0f,0f,200f);
        }
        ShopTopPanel.transform.localPosition = Vector3.zero;
    }

}
