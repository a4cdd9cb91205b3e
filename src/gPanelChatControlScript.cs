/*
 * Pages a dialogue box two parts at a time. ShowChatPanel splits the text on '|', shows the first
 * two parts and plays the arrive animation. It also sets the game speed rate to 0, disables the
 * HUD and stops the timer from decreasing. ShowNextSentence shows the next two parts, and once
 * none are left it hides the box and restores all three.
 */
using UnityEngine;

public class gPanelChatControlScript : MonoBehaviour {
	public GameObject TextLineView;
	public bool textAnimating;
	public bool ShowingChatPanel;
	int currentLineNumber;
	public string[] txtLineList;
	GamePreferenceScript GP_Script;
	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}
	public void ShowChatPanel(string sentence){
		string showSentence = string.Empty;
		currentLineNumber = 0;
		ShowingChatPanel = true;
		txtLineList = new string[0];
		txtLineList = sentence.Split("|"[0]);
		for(int i = 0 ; i < txtLineList.Length ; i++){
			currentLineNumber = i;
			showSentence = showSentence + txtLineList[i];
			// Adds the two characters backslash and n after the first part only.
			if(i < 1){
				showSentence = showSentence+"\\n";
			}else{
				break;
			}
		}
		TextLineView.GetComponent<UILabel>().text = showSentence.ToString();
		animation.Play("ChatWindowArrive");
		GP_Script.InGameSpeedRate = 0;
		
		GP_Script.HUDRoot.GetComponent<HUDInitializeScript>().Disable();
		GP_Script.canDecreaseTimer = false;
	}
	
	void HideChatPanel(){
		animation.Play("ChatWindowHide");
		ShowingChatPanel = false;
		GP_Script.InGameSpeedRate = 1;
		GP_Script.HUDRoot.GetComponent<HUDInitializeScript>().Enable();
		GP_Script.canDecreaseTimer = true;
	}
	
	public void ShowNextSentence(){
		string showSentence = string.Empty;
		int nextLineNumber = currentLineNumber + 1;
		int count = 0;
		// With A|B|C|D|E it shows A and B first, then C and D, then E; the next call finds index 5
		// past the end and hides.
		if(txtLineList.Length > nextLineNumber){
			for(int i = nextLineNumber ; i < txtLineList.Length ; i++){
					currentLineNumber = i;
					showSentence = showSentence + txtLineList[i];
				if(count < 1){
					showSentence = showSentence+"\\n";
				}else{
					break;
				}
				count ++;
			}
			TextLineView.GetComponent<UILabel>().text = showSentence;
			

		}else{
			HideChatPanel();
		}
	}
}
