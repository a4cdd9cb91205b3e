/*
 * Shows or hides a line in the cinema chat window. Each call looks up the panel again and picks
 * the survival-mode window or the normal one from GamePreferenceScript, so the mode at the time of
 * the call decides which window is used.
 */
using UnityEngine;

public class CinemaCommentWithAnimationFlagScript : MonoBehaviour {

	GameObject TargetChatPanel;
	GamePreferenceScript GP_Script;

	void Start () 
	{
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}

	
	public void ShowCinemaMessage(string sentence)
	{
		if (GP_Script.nowSurvivalMode == true) {
			TargetChatPanel  = GameObject.Find("Panel-CinemaChatWindowSV");
		}else{
			TargetChatPanel  = GameObject.Find("Panel-CinemaChatWindow");	
		}
		// -1 is passed on as ShowChatPanel's second argument, while ForceShowPanel takes only the
		// sentence.
		TargetChatPanel.GetComponent<gPanelCinemaChatScript>().ShowChatPanel(sentence, -1f);
	}


	/// <summary>
	/// Shows the message without considering the state of the message box 
	/// </summary>
	/// <param name="sentence">Sentence.</param>
	public void ForceShowCinemaMessage(string sentence)
	{
		if (GP_Script.nowSurvivalMode == true) {
			TargetChatPanel = GameObject.Find("Panel-CinemaChatWindowSV");
		} else {
			TargetChatPanel = GameObject.Find("Panel-CinemaChatWindow");
		}
		TargetChatPanel.GetComponent<gPanelCinemaChatScript>().ForceShowPanel(sentence);
	}

	public void ForceHideCinemaMessage()
	{
		if (GP_Script.nowSurvivalMode == true) {
			TargetChatPanel = GameObject.Find("Panel-CinemaChatWindowSV");
		} else {
			TargetChatPanel = GameObject.Find("Panel-CinemaChatWindow");
		}
		TargetChatPanel.GetComponent<gPanelCinemaChatScript>().ForceHidePanel();
	}
}
