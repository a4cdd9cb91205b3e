/*
 * Hides the cannot-upgrade caution message on the root panel when clicked.
 */
using UnityEngine;

public class gButtonUnderstandScript : MonoBehaviour
{
	public GameObject RootPanel = null;

	void OnClick()
	{
		RootPanel.GetComponent<gPanelCannotUpgradeMessageScript>().HideCautionMessage();
	}
}
