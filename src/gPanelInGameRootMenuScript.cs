/*
 * Resets the top-centre, top-left and top-right in-game UI by calling resetUI on each panel's
 * position script.
 */
using UnityEngine;

public class gPanelInGameRootMenuScript : MonoBehaviour {

	public GameObject PanelTopCenter;
	public GameObject PanelTopLeft;
	public GameObject PanelTopRigth;
	
	public void resetPosition(){
		PanelTopCenter.GetComponent<gInitPositionTopCenterScript>().resetUI();
		PanelTopLeft.GetComponent<gInitPositionTopLeftScript>().resetUI();
		PanelTopRigth.GetComponent<gInitPositionTopRightScript>().resetUI();
	}
}
