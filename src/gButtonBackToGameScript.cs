/*
 * Resumes play by asking the pause panel to hide itself.
 */
using UnityEngine;

public class gButtonBackToGameScript : MonoBehaviour {
	
	public GameObject MyParentPanel;
	
	void OnClick () {
		MyParentPanel.GetComponent<gPanelPauseMenuRootScript>().HidePanel();
	}
}
