/*
 * Logs a message when NGUI sends click or hover events to this object.
 */
using UnityEngine;

public class nguiTestScript_A : MonoBehaviour {
	
	void OnClick () {
		 Debug.Log("Press OnClick Function");		 
	}
	
	void OnHover () {
		Debug.Log ("Mouse is Hovered?");
	}
} 
