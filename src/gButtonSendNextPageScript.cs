/*
 * Forwards each click to the parent panel's SendNextPanel, passing the GoNextPage flag.
 */
using UnityEngine;

public class gButtonSendNextPageScript : MonoBehaviour
{
	public GameObject MyParentPanel = null;
	public bool GoNextPage = true;

	void OnClick()
	{
		MyParentPanel.GetComponent<gPanelListControlScript>().SendNextPanel(GoNextPage);
	}
}
