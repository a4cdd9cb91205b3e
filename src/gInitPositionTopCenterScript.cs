/*
 * After a two-second delay, places this object at the horizontal center, half the screen height
 * above its parent's origin. The object sits 48 units lower while ShowAdvertisment is true.
 * resetUI can be called again to redo the placement after that flag changes.
 */
using UnityEngine;
using System.Collections;

public class gInitPositionTopCenterScript : MonoBehaviour {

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
		
		transform.localPosition = new Vector3(0 ,(float)Screen.height * (0.5f) -48.0f ,0);
		
	}
	
	private void NonAdvMode() {
		
		transform.localPosition = new Vector3(0 ,(float)Screen.height * (0.5f) ,0);
		
	}
	
	
}
