/*
 * Every frame, fills the stamina slider with PlayerPlayTimer divided by its maximum. The maximum
 * is PlayerPlayMaxTimeSV in survival mode and PlayerPlayMaxTime otherwise. A timer at or below
 * zero empties the slider; for example, 45 of 60 gives 0.75.
 */
using UnityEngine;

public class gLookStaminaParameterScript : MonoBehaviour {

	private GamePreferenceScript GP_Script;
	private UISlider slider;
	
	void Start () {
		
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		
		slider = GetComponent<UISlider>();
	}
	
	void Update () {
		
		if (GP_Script.nowSurvivalMode) {
		
			if (GP_Script.PlayerPlayTimer > 0) {
				slider.sliderValue = (float)(GP_Script.PlayerPlayTimer / GP_Script.PlayerPlayMaxTimeSV);
			} else {
				slider.sliderValue = (float)(0);
			}
		
		} else {
		
			if (GP_Script.PlayerPlayTimer > 0) {
				slider.sliderValue = (float)(GP_Script.PlayerPlayTimer / GP_Script.PlayerPlayMaxTime);
			} else {
				slider.sliderValue = (float)(0);
			}
		}
		
	}
	
}
