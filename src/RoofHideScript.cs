/*
 * Hides every renderer tagged UpperFloor while a Player-tagged object is inside this trigger and
 * shows them again on exit. It also sends highCameraMode on entry and lowCameraMode on exit to
 * that object.
 */
using UnityEngine;

public class RoofHideScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			GameObject[] arrayObj = GameObject.FindGameObjectsWithTag("UpperFloor");
			foreach(GameObject obj in arrayObj)
			{
				obj.renderer.enabled = false;
			}
			// SendMessage requires a receiver by default, so the player object needs a method with
			// this name.
			other.gameObject.SendMessage("highCameraMode", true);
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			GameObject[] arrayObj = GameObject.FindGameObjectsWithTag("UpperFloor");
			foreach(GameObject obj in arrayObj)
			{
				obj.renderer.enabled = true;
			}
			other.gameObject.SendMessage("lowCameraMode", false);
		}
	}
}
