/*
 * Hides its parent panel by moving it to y = -2000 and brings the root menu to the origin to show
 * the mission view. When AskPlayCountPurchase is set and no plays remain, it shows the play-count
 * caution message instead and leaves the root menu where it is.
 */
using UnityEngine;

public class gButtonWarpToMenuMissionScript : MonoBehaviour {
	
	public GameObject MyParentPanel;
	public GameObject RootMenuPanel;
	
	public bool AskPlayCountPurchase;
	
	private GamePreferenceScript GP_Script;
	
	void Start () {
	
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	
	}
	
	void OnClick () {
		if (AskPlayCountPurchase) {
		
			// A count below one, such as 0, goes to the purchase caution panel rather than the
			// mission view.
			if (GP_Script.PlayerCanPlay_Current < 1) {
		
						MyParentPanel.transform.localPosition = new Vector3(0,-2000,0);
						GameObject.Find("Panel-GoToPlayCountPurchase").GetComponent<gPanelDecreasePlayCountShowStatusScript>().showPlayCountCautionMessage();
		
					} else {
		
						MyParentPanel.transform.localPosition = new Vector3(0,-2000,0);
		
						RootMenuPanel.transform.localPosition = Vector3.zero;
						RootMenuPanel.GetComponent<gPanelMenuRootScript>().ShowMisson();
		
					}
		
		} else {
			
						MyParentPanel.transform.localPosition = new Vector3(0,-2000,0);
		
						RootMenuPanel.transform.localPosition = Vector3.zero;
						RootMenuPanel.GetComponent<gPanelMenuRootScript>().ShowMisson();
		}
		
	}
}
