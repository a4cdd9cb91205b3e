/*
 * Keeps the camera-invert checkbox in step with the stored preference. The checkbox is filled from
 * Config_CameraInvert after a delay, and each click writes the checkbox state back and saves it.
 */
using UnityEngine;
using System.Collections;

public class gCheckBoxCameraInverseScript : MonoBehaviour {
	
	private GamePreferenceScript GP_Script;
	private UICheckbox CB_Script;
	
	void Start () {
	
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		
		CB_Script = this.GetComponent<UICheckbox>();
	
		SetFromPreference();
	}
	
	public void SetFromPreference() {
	
		StartCoroutine("DelayRead");
	
	}
	
	private IEnumerator DelayRead() {
			
				yield return null;
			
				// Waits a frame, then 1.8 seconds, then another frame before reading, so until
				// then the checkbox keeps its scene value.
				yield return new WaitForSeconds(1.8f);
			
				yield return null;
		
				CB_Script.isChecked = GP_Script.Config_CameraInvert;
				transform.parent.GetComponent<UIPanel>().Refresh();
		
	}
	
	void OnClick () {
		
		if (CB_Script.isChecked) {
		
			Debug.Log("CHECK");
			GP_Script.Config_CameraInvert = true;
			
		} else {
		
			Debug.Log("NON");
			GP_Script.Config_CameraInvert = false;
		
		}
		
		// Saves on every click, whichever way the box was set.
		GP_Script.saveAllDataWithoutStage();
		
		transform.parent.GetComponent<UIPanel>().Refresh();
		
	}
	
}
