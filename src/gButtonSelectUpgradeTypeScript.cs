/*
 * Swaps from the parent panel, pushed to z 200, to the target panel at the origin. This happens on
 * click or when other code calls PressButton, which performs the same two moves.
 */
using UnityEngine;

public class gButtonSelectUpgradeTypeScript : MonoBehaviour
{
	public GameObject MyParentPanel = null;
	public GameObject TargetPanel = null;

	void OnClick()
	{
		MyParentPanel.transform.localPosition = new Vector3(0f, 0f, 200f);
		TargetPanel.transform.localPosition = Vector3.zero;
	}
	
	public void PressButton()
	{
		MyParentPanel.transform.localPosition = new Vector3(0f, 0f, 200f);
		TargetPanel.transform.localPosition = Vector3.zero;
	}
}
