/*
 * On click, runs checkAndMovePanel on each listed object's gButtonBuyWeaponScript.
 */
using UnityEngine;

public class gPanelRewritePanelActiveModeScript : MonoBehaviour {
	
	public GameObject[] ReWriteButtonList;
	// Use this for initialization

	void OnClick(){
		rewritePanelStatus();
	}

	public void rewritePanelStatus(){
		for(int i=0;i<ReWriteButtonList.Length;i++){
			ReWriteButtonList[i].GetComponent<gButtonBuyWeaponScript>().checkAndMovePanel();
		}
	}

}
