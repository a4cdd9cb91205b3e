/*
 * Routes a click on the upgrade payment prompt to the root upgrade panel: the yes button pays and
 * returns, while any other button returns without paying.
 */
using UnityEngine;

public class gButtonUpgradePayAskScript : MonoBehaviour {
	
	public bool YesButton;
	public GameObject UpgradeRootPanel;

	void Start () {
	
	}
	
	void OnClick () {
	
		if (YesButton) {
			UpgradeRootPanel.GetComponent<gPanelUpgradeRootControlScript>().PayAndReturnToUpgradePanel();
		} else {
			UpgradeRootPanel.GetComponent<gPanelUpgradeRootControlScript>().ReturnToUpgradePanel();
		}
		
	
	}
	
}
