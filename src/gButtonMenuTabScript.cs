/*
 * Hides every child panel of the menu root first, then brings this tab's panel to the origin and
 * refreshes its UIPanel.
 */
using UnityEngine;

public class gButtonMenuTabScript : MonoBehaviour
{
	public GameObject MyParentPanel = null;
	public GameObject MenuParentPanel = null;

	void OnClick()
	{
		MenuParentPanel.GetComponent<gPanelMenuRootScript>().HideBackAllChildrenPanel();
		MyParentPanel.transform.localPosition = Vector3.zero;

		MyParentPanel.GetComponent<UIPanel>().Refresh();
	}
}
