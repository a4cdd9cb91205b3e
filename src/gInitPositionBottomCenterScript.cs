/*
 * Once at start, places this object at the horizontal center, half the screen height below its
 * parent's origin.
 */
using UnityEngine;

public class gInitPositionBottomCenterScript : MonoBehaviour {
	
	void Start () {
		
		transform.localPosition = new Vector3( 0, Screen.height * (-0.5f) ,0);
		
	}
}
