/*
 * Each frame copies only the root camera's local yaw onto RotJoint's world rotation, so the joint
 * turns with the camera and stays level.
 */
using UnityEngine;

public class CompasScript : MonoBehaviour {

	public GameObject RootCameraObject;
	public GameObject RotJoint;

	void Start () {
	
	}

	
	void Update () {
		Vector3 NowAngle = new Vector3(0f, RootCameraObject.transform.localEulerAngles.y, 0f);

		RotJoint.transform.eulerAngles = NowAngle;
	}
}
