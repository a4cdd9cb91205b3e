/*
 * Pauses and resumes play by swapping this pause panel with the in-game panel: the visible one
 * sits at the origin and the hidden one at y -2000. Pausing saves the game speed and the timer
 * flag from the preference object, then zeroes the speed, stops the timer and disables the HUD.
 * HidePanel restores the saved values and re-enables the HUD.
 */
using UnityEngine;

public class gPanelPauseMenuRootScript : MonoBehaviour {

    public GameObject TargetInGamePanel = null;

	// Use this for initialization
    private GamePreferenceScript GP_Script = null;
	void Start () {
        GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
        isNowPause = false;
	}
	public void HidePanel() {
        // The panel's own y position serves as the pause state: above -1 means it is showing, so a
        // repeated call does nothing.
        if(transform.localPosition.y > -1f){
            isNowPause = false;
            transform.localPosition = new Vector3(0f,-2000f,0f);
            TargetInGamePanel.transform.localPosition = Vector3.zero;
            GP_Script.InGameSpeedRate = prePauseGameSpeed;
            GP_Script.canDecreaseTimer = preDecreaseTimer;
            GP_Script.HUDRoot.GetComponent<HUDInitializeScript>().Enable();
        }
	}
    private bool isNowPause = false;
    private float prePauseGameSpeed = 1.0f;
    private bool preDecreaseTimer = true;
	public void ShowPausePanel() {
        // Only acts while the panel is hidden at -2000, so a second pause cannot overwrite the
        // saved speed with 0.
        if(transform.localPosition.y < -1f){
            isNowPause = true;
            TargetInGamePanel.transform.localPosition = new Vector3(0f,-2000f,0f);
            transform.localPosition = Vector3.zero;
            GP_Script.HUDRoot.GetComponent<HUDInitializeScript>().Disable();
            prePauseGameSpeed = GP_Script.InGameSpeedRate;
            GP_Script.InGameSpeedRate = 0f;
            preDecreaseTimer = GP_Script.canDecreaseTimer;
            GP_Script.canDecreaseTimer = false;
            
        }
	}
}
