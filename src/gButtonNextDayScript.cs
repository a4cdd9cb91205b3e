/*
 * Switches panels on click by pushing the parent panel to z 200 and centring the target panel.
 */
using UnityEngine;

public class gButtonNextDayScript : MonoBehaviour
{
	public GameObject MyParentPanel = null;
	public GameObject TargetPanel = null;

	// Use this for initialization
	void Start()
	{
	}

	void OnClick()
	{
		MyParentPanel.transform.localPosition = new Vector3(0f, 0f, 200f);
		TargetPanel.transform.localPosition = Vector3.zero;
	}
}
