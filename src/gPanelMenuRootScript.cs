/*
 * Switches the menu between its mission, upgrade, shop and config panels by moving them rather
 * than toggling them. Each show method first pushes every direct child back to z 200 and brings
 * the background to the origin, then brings the chosen panel to the origin.
 */
using UnityEngine;

public class gPanelMenuRootScript : MonoBehaviour {
    public GameObject MissionPanel = null;
    public GameObject UpgradePanel = null;
    public GameObject ShopPanel = null;
    public GameObject ConfigPanel = null;
    public GameObject BackGroundPanel = null;

    private GamePreferenceScript GP_Script = null;

    // Use this for initialization
    void Start () {
        GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
    }

    public void HideBackAllChildrenPanel(){
        foreach (Transform child in transform) {
            child.transform.localPosition = new Vector3(0f,0f,200f);
		}
        BackGroundPanel.transform.localPosition = Vector3.zero;
    }

    public void ShowMisson(){
        HideBackAllChildrenPanel();
        MissionPanel.transform.localPosition = Vector3.zero;
        // The mission panel also lays out its own day pages, which the other panels do not need.
        MissionPanel.GetComponent<gPanelMissionRootControlScript>().ShowPanel();
    }
    public void ShowUpgrade(){
        HideBackAllChildrenPanel();
        UpgradePanel.transform.localPosition = Vector3.zero;
    }
    public void ShowShop(){
        HideBackAllChildrenPanel();
        ShopPanel.transform.localPosition = Vector3.zero;
    }
    public void ShowConfig(){
        HideBackAllChildrenPanel();
        ConfigPanel.transform.localPosition = Vector3.zero;
    }
}
