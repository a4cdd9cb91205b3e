/*
 * Counts camera root entries into this trigger and, on the first entry, shows Message in the chat
 * panel unless NoMessage is set.
 */
using UnityEngine;

public class TriggerStatusScript : MonoBehaviour {
	public int Camera_EnterCount;
	
	GameObject CameraRootObject;
	
	public bool NoMessage = true;
	public string Message = string.Empty;
	
	// Use this for initialization
	void Start () {
		CameraRootObject = GameObject.Find("CameraRoot");
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(CameraRootObject == other.gameObject)
		{
			// NoMessage is set before showing, so the message appears at most once.
			if(!NoMessage && Camera_EnterCount == 0)
			{
				NoMessage = true;
				GameObject.Find("Panel-CharacterChat").GetComponent<gPanelChatControlScript>().ShowChatPanel(Message);
			}
                
			Camera_EnterCount ++;
		}
	}
}
