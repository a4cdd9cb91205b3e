/*
 * Starts a gold-point purchase through the target object's gButtonAppPurchaseScript, then swaps
 * this panel out for the root menu showing missions.
 */
using UnityEngine;

public class gButtonGoToShowPurchaseScript : MonoBehaviour
{

	public GameObject TargetShowPurchaseObject;
	public GameObject MyParentPanel;
	public GameObject RootMenuPanel;

	void OnClick()
	{
		TargetShowPurchaseObject.GetComponent<gButtonAppPurchaseScript>().PurchaseGoldPoint();
		// A y of -2000 moves the panel out of view instead of deactivating it.
		MyParentPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);

		RootMenuPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		RootMenuPanel.GetComponent<gPanelMenuRootScript>().ShowMisson();
	}
}
