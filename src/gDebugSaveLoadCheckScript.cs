/*
 * When runDebugView is called, plays the DebugAnimationSaveLoad clip on this object's animation.
 */
using UnityEngine;

public class gDebugSaveLoadCheckScript : MonoBehaviour {

	
	void Start () {
	
	}
	
	public void runDebugView() {
	
		animation.Play("DebugAnimationSaveLoad");
	
	}
}
