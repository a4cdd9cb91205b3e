/*
 * Pushes the parent panel to z 300, then starts loading the level through the linked
 * gButtonAskYesScript.
 */
using UnityEngine;

public class gButtonPlayGameScript : MonoBehaviour
{
	public GameObject MyParentPanel;
	public GameObject AskScriptButton;
	
	void OnClick()
	{
		MyParentPanel.transform.localPosition = new Vector3(0f, 0f, 300f);
		
		AskScriptButton.GetComponent<gButtonAskYesScript>().StartLoadLevel();
	}
}
