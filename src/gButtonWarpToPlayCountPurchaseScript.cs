/*
 * Handles the buttons of the play-count purchase prompt. The confirm button calls
 * PurchasePlayCount on its target object. Both buttons then tell the parent panel to go back to
 * the menu.
 */
using UnityEngine;

public class gButtonWarpToPlayCountPurchaseScript : MonoBehaviour {
	
	public bool goToPurchase;
	public GameObject TargetPurchaseObject;
	public GameObject ParentPanel;
	
	private GamePreferenceScript GP_Script;
	
	void Start () {
	
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	
	}
	
	void OnClick () {
		
		if (goToPurchase) {
		
				TargetPurchaseObject.GetComponent<gButtonPurchaseGamePlayScript>().PurchasePlayCount();
					
		} else { // Cancel Purchase
			
		}
		
		ParentPanel.GetComponent<gPanelDecreasePlayCountShowStatusScript>().goToMenu();
	
	}
	
}
