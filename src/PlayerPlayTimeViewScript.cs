/*
 * Each frame fills the UIFilledSprite on this object to the remaining play timer divided by the
 * maximum play time, both from the shared GamePreferenceScript, and shows it empty once the timer
 * is zero or below.
 */
using UnityEngine;

public class PlayerPlayTimeViewScript : MonoBehaviour {
	
	private UIFilledSprite HealthBar;
	
	private GamePreferenceScript GP_Script;
	// Use this for initialization
	void Start () {
		HealthBar = GetComponent<UIFilledSprite>();
		
		GP_Script = GameObject.Find ("PlayerPreferenceObject").GetComponent<GamePreferenceScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(GP_Script.PlayerPlayTimer > 0)
		{
			HealthBar.fillAmount = GP_Script.PlayerPlayTimer/ GP_Script.PlayerPlayMaxTime;				
		}else{
			HealthBar.fillAmount = 0;
		}
		
	}
}
