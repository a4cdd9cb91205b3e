/*
 * After a two-second delay, places this object at half the screen width and half the screen
 * height, lowered by 48 while ShowAdvertisment is true. On a 960 by 640 screen this gives (480,
 * 272) with ads and (480, 320) without. resetUI can be called again to redo it.
 */
using UnityEngine;
using System.Collections;

public class gInitPositionTopRightScript : MonoBehaviour {

	private GamePreferenceScript GP_Script;
	
	void Start () {
	
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	
		StartCoroutine("DelayShow");
		
	}
	
	private IEnumerator DelayShow() {
	
			yield return new WaitForSeconds(2);
	
			resetUI();
	
	}
	
	public void resetUI() {
		
		if (GP_Script.ShowAdvertisment) { //true = ADON
			
			AdvMode();
			
		} else { //false = Free
			
			NonAdvMode();
		}
	
	}
	
	
	private void AdvMode() {
		
		transform.localPosition = new Vector3((float)Screen.width * (0.5f) ,(float)Screen.height * (0.5f) -48,0);
		
	}
	
	private void NonAdvMode() {
		
		transform.localPosition = new Vector3((float)Screen.width * (0.5f) ,(float)Screen.height * (0.5f) ,0);
		
	}
	
	
}
