/*
 * Sets the shared reachToGoal flag when the object named by TargetObjectName enters this trigger;
 * the name is looked up again on each entry.
 */
using UnityEngine;

public class ReachToGoalTriggerScript : MonoBehaviour {
	public string TargetObjectName = "CameraRoot";
	GamePreferenceScript GP_Script;
	
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}
	
	void OnTriggerEnter(Collider other)
	{
		GameObject TargetObject = GameObject.Find(TargetObjectName);
		if(TargetObject == other.gameObject)
		{
			GP_Script.reachToGoal = true;
		}
	}
}
