/*
 * Removes TargetObject and this trigger when the object named by TriggerEnterObjectName, looked up
 * once at Start, enters the trigger.
 */
using UnityEngine;

public class DestroyTargetTriggerScript : MonoBehaviour {
	
	public string TriggerEnterObjectName = "CameraRoot";
	
	public GameObject TargetObject;
	
	GameObject CameraRootObject;
	
	// Use this for initialization
	void Start () {
		CameraRootObject = GameObject.Find(TriggerEnterObjectName);
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(CameraRootObject == other.gameObject)
		{
			Destroy(TargetObject);
			Destroy(gameObject);
		}
	}
}
