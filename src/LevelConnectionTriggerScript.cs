/*
 * Loads the survival level named by TargetLevelName, passing TargetUniqueName, when the camera
 * root enters this trigger. Entries are ignored for two seconds after Start, until DelaySecond
 * sets delayTime.
 */
using UnityEngine;
using System.Collections;

public class LevelConnectionTriggerScript : MonoBehaviour {
	public string UniqueName;
	public string TargetLevelName;
	public string TargetUniqueName;
	
	GamePreferenceScript GP_Script;
	GameObject CameraRootObject;
	
	bool delayTime;
	
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		
		CameraRootObject = GameObject.Find("CameraRoot");
		
		StartCoroutine("DelaySecond");
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(delayTime)
		{
			if(CameraRootObject == other.gameObject)
			{
				// Both target strings must be non-empty; if either is empty, the trigger does
				// nothing.
				if(TargetLevelName.Length > 0 && TargetUniqueName.Length > 0)
				{
					LoadNewLevel();
				}
			}
		}
	}
	
	void ReachedToConnectionZone()
	{
		GP_Script.reachToGoal = true;
	}
	
	void LoadNewLevel()
	{
		GP_Script.loadSurvivalLevel(TargetLevelName, TargetUniqueName);
	}
	
	IEnumerator DelaySecond()
	{
		yield return new WaitForSeconds(2.0f);
		
		delayTime = true;
	}
}
