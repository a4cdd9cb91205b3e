/*
 * Shows the timer, maximum health and damage cut values on three labels. Start fills them after 2
 * seconds, and resetValue can be called again to refresh them.
 */
using UnityEngine;
using System.Collections;

public class gPanelJeffUpgradeControlListScript : MonoBehaviour {
	public GameObject TimerLabel;
	public GameObject HealthMaxLabel;
	public GameObject DamageCutLabel;
	
	GamePreferenceScript GP_Script;
	
	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		StartCoroutine("DelayShow");
	}
	
	IEnumerator DelayShow(){
		yield return new WaitForSeconds(2);
		resetValue();
		
	}
	public void resetValue(){
		// Survival mode reads the separate SV values; otherwise the normal values are used.
		if(GP_Script.nowSurvivalMode){
			TimerLabel.GetComponent<UILabel>().text = GP_Script.PlayerPlayMaxTimeSV.ToString();
			HealthMaxLabel.GetComponent<UILabel>().text = GP_Script.PlayerHealthMaxSV.ToString();
			DamageCutLabel.GetComponent<UILabel>().text = GP_Script.PlayerCutDamageRateSV.ToString();
		}else{
			TimerLabel.GetComponent<UILabel>().text = GP_Script.PlayerPlayMaxTime.ToString();
			HealthMaxLabel.GetComponent<UILabel>().text = GP_Script.PlayerHealthMax.ToString();
			DamageCutLabel.GetComponent<UILabel>().text = GP_Script.PlayerCutDamageRate.ToString();
		}
	}
}
