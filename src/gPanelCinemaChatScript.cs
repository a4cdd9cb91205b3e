/*
 * Shows cutscene dialogue. ShowChatPanel sets the text, moves ParentPanel to the origin and plays
 * the arrive animation only when the box is not already showing. A positive hideTime schedules a
 * hide, and stopping the old timer first means only the latest timer counts. ForceShowPanel shows
 * the text without the arrive animation, and ForceHidePanel hides without waiting, parking
 * ParentPanel at y -2000 as the delayed hide does.
 */
using UnityEngine;
using System.Collections;

public class gPanelCinemaChatScript : MonoBehaviour {
	public GameObject TextLineView;
	public GameObject ParentPanel;
	public string[] txtLineList;
	int currentLineNumber;
	bool ShowingChatPanel;
	GamePreferenceScript GP_Script;
	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}
	public void ShowChatPanel(string sentence , float hideTime){
		StopCoroutine("DelayHideChatWindow");
		TextLineView.GetComponent<UILabel>().text = sentence;
		ParentPanel.transform.localPosition = Vector3.zero;
		if(ShowingChatPanel){
		}else{
			animation.Play("ChatWindowArrive");
			ShowingChatPanel = true;
		}
		
		if(hideTime > 0)StartCoroutine("DelayHideChatWindow" , hideTime);
	}
	
	IEnumerator DelayHideChatWindow(float hideTime){
		yield return new WaitForSeconds(hideTime);
		// Hides only while this object's own y is above -1.
		if(transform.localPosition.y > -1){
			animation.Play("ChatWindowHide");
			ShowingChatPanel = false;
			ParentPanel.transform.localPosition = new Vector3(0 , -2000f , 0);
		}
	}
	
	public void ForceShowPanel(string sentence){
		transform.localPosition = Vector3.zero;
		ShowingChatPanel = true;
		ParentPanel.transform.localPosition = new Vector3(0 , 0 , 0);
		TextLineView.GetComponent<UILabel>().text = sentence;
	}
	public void ForceHidePanel(){
		animation.Play("ChatWindowHide");
		ShowingChatPanel = false;
		ParentPanel.transform.localPosition = new Vector3(0 , -2000f , 0);
	}
	
}
