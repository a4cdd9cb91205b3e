/*
 * Steps the camera's pose state by one on each click, upward when DownPose is set and downward
 * otherwise, stopping at 2 or 0.
 */
using UnityEngine;

public class gButtonInGamePoseChangeScript : MonoBehaviour
{
	public bool DownPose = false;

	void OnClick()
	{
		CameraControlScript GP_Script = GameObject.Find("CameraRoot").GetComponent<CameraControlScript>();

		if(DownPose)
		{
			if(GP_Script.poseState != 2)
				GP_Script.poseState++;
		}else{
			if(GP_Script.poseState != 0)
				GP_Script.poseState--;
		}
	}
}
