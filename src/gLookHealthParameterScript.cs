/*
 * Every frame, fills the health slider with PlayerHealth divided by its maximum. The maximum is
 * PlayerHealthMaxSV in survival mode and PlayerHealthMax otherwise. Health at or below zero shows
 * an empty slider; for example, 30 of 120 gives 0.25.
 */
using UnityEngine;

public class gLookHealthParameterScript : MonoBehaviour {

	private GamePreferenceScript GP_Script;
	private UISlider slider;
	
	void Start () {
	
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	
		slider = GetComponent<UISlider>();
	}
	
	void Update () {
		
		if (GP_Script.nowSurvivalMode) {
		
			if (GP_Script.PlayerHealth > 0) {
				slider.sliderValue = (float)(GP_Script.PlayerHealth / GP_Script.PlayerHealthMaxSV);
			} else {
				slider.sliderValue = (float)(0);
			}
		
		} else {
		
			if (GP_Script.PlayerHealth > 0) {
				slider.sliderValue = (float)(GP_Script.PlayerHealth / GP_Script.PlayerHealthMax);
			} else {
				slider.sliderValue = (float)(0);
			}
		
		}
	}
}
