/*
 * Waits until every listed trigger has counted at least one camera entry. It then moves PawnObject
 * to this object's position and rotation, can show a chat message, and removes itself and all
 * listed triggers. Polling runs every 0.1 seconds, and the message waits until the chat panel is
 * free.
 */
using UnityEngine;
using System.Collections;

public class PawnGeneraterFromListTriggerScript : MonoBehaviour {
	public GameObject PawnObject;
	public GameObject[] TriggerObjects;
	public bool MessageOn;
	public string MessageSentence = "Type Message...";
	
	bool EndFlag = false;
	GamePreferenceScript GP_Script;
	
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		StartCoroutine("CheckTriggerObject");
	}
	
	IEnumerator CheckTriggerObject()
	{
		while(!EndFlag)
		{
			// The loop breaks at the first trigger that hasn't been entered yet. EndFlag is set
			// only on reaching the last index, meaning all counts are above zero. With an empty
			// list EndFlag stays false and polling goes on.
			for(int i = 0; i < TriggerObjects.Length; i ++)
			{
				if(TriggerObjects[i].GetComponent<TriggerStatusScript>().Camera_EnterCount == 0)
				{
					break;
				}
				else if(i == TriggerObjects.Length - 1)
				{
					EndFlag = true;
				}
			}
			
			yield return new WaitForSeconds(0.1f);
		}
		
		if(PawnObject != null)
		{
			PawnObject.transform.position = transform.position;
			PawnObject.transform.rotation = transform.rotation;
		}
		
		if(MessageOn)
		{
			yield return new WaitForSeconds(0.1f);
			
			StartCoroutine("ShowMessage");
		}
		else
		{
			DestroyAllTriggerObjects();
		}
	}
	
	IEnumerator ShowMessage()
	{
		while(true)
		{
			// While the panel is showing, this yields one frame per pass; once it is free, the
			// message is shown once and the loop ends.
			if(GameObject.Find("Panel-CharacterChat").GetComponent<gPanelChatControlScript>().ShowingChatPanel) // Wait Until ChatPanel End.
			{ 
				
			}
			else
			{
				GameObject.Find("Panel-CharacterChat").GetComponent<gPanelChatControlScript>().ShowChatPanel(MessageSentence);
				break;
			}
			yield return null;
		}

		DestroyAllTriggerObjects();
	}
	
	void DestroyAllTriggerObjects()
	{
		// Destroy is deferred to the end of the frame, so the loop below still runs after this
		// call.
		Destroy(gameObject);
		for(int i = 0; i < TriggerObjects.Length; i ++)
		{
			if(TriggerObjects[i] != null)
			{
				Destroy(TriggerObjects[i]);
			}
		}
	}
}
