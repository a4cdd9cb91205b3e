/*
 * At start, puts the StartMenu panel at its parent's origin and moves every other panel down to y
 * = -2000.
 */
using UnityEngine;

public class gInitPositionScript : MonoBehaviour {

	public bool StartMenu;

	
	void Start () {
	
		if (StartMenu) {
		
			transform.localPosition = new Vector3(0,0,0);
		
		} else {
		
			transform.localPosition = new Vector3(0,-2000,0);
		}
	
	}
	
	
}
