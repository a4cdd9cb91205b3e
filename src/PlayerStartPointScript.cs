/*
 * Moves the CameraRoot to this point's position and rotation at Start when priority is 0; any
 * other priority leaves the camera where it is.
 */
using UnityEngine;

public class PlayerStartPointScript : MonoBehaviour {
	public int priority;
	
	// Use this for initialization
	void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
		setStartPoint();		
	}
	
	public void setStartPoint()
	{
        GameObject cameraRoot = GameObject.Find("CameraRoot");
		int p = 0;
		
		// When CameraRoot is missing, only a log line is written and nothing moves.
		if(cameraRoot != null)
		{	
			if(priority == p)
			{
				cameraRoot.transform.position = transform.position;
				cameraRoot.transform.rotation = transform.rotation;			
			}
		}
        else
        {
            Debug.Log("Cant Find CameraRoot");
        }
	}
}
