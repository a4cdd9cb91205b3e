/*
 * Forwards checkAndMovePanel to the buy button script on ButtonObject.
 */
using UnityEngine;

public class gPanelBuyWeaponStatusScript : MonoBehaviour {
	public GameObject ButtonObject;
	public void checkAndMovePanel(){
		ButtonObject.GetComponent<gButtonBuyWeaponScript>().checkAndMovePanel();
	}
}
