/*
 * Advances the linked chat panel to its next sentence on each click.
 */
using UnityEngine;

public class gButtonSendNextSentenceScript : MonoBehaviour
{
	public GameObject TargetChatPanel = null;

	void OnClick()
	{
		TargetChatPanel.GetComponent<gPanelChatControlScript>().ShowNextSentence();
	}
}
