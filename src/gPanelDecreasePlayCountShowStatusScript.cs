/*
 * Shows the play-count caution by moving itself to the origin; goToMenu parks the parent panel at
 * y -2000, shows the root menu and calls its ShowMisson.
 */
using UnityEngine;

public class gPanelDecreasePlayCountShowStatusScript : MonoBehaviour {
	public GameObject MyParentPanel;
	public GameObject RootMenuPanel;
	public void showPlayCountCautionMessage(){
		transform.localPosition = Vector3.zero;
	}
	public void goToMenu(){
		MyParentPanel.transform.localPosition = new Vector3(0,-2000f,0);
		RootMenuPanel.transform.localPosition = Vector3.zero;
		RootMenuPanel.GetComponent<gPanelMenuRootScript>().ShowMisson();
	}
}
