using UnityEngine;

/// <summary>
/// Cancel on the stage ask panel: hides the ask panel and shows the panel that opened it.
/// </summary>
public class gButtonAskCancelScript : MonoBehaviour {

	public GameObject MyParentPanel;
	public GameObject ReturnPanel;

	void OnClick(){
		MyParentPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);
		ReturnPanel.transform.localPosition = Vector3.zero;
	}
}
