/*
 * Places the panel at the bottom-right corner, half the screen width right and half the height
 * down, and sets it again after a frame, 1.5 seconds and another frame.
 */
using UnityEngine;
using System.Collections;

public class gPanelButtomRightPositionScript : MonoBehaviour {
	void Start(){
		transform.localPosition = new Vector3(Screen.width*0.5f , Screen.height*-0.5f , 0);
		StartCoroutine("DelayMove");
	}
	
	IEnumerator DelayMove(){
		yield return null;
		yield return new WaitForSeconds(1.5f);
		yield return null;
		transform.localPosition = new Vector3(Screen.width*0.5f , Screen.height*-0.5f , 0);
	}
}
