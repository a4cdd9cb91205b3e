/*
 * Each frame fills the UIFilledSprite on this object to the player's health divided by maximum
 * health, both from the shared GamePreferenceScript, and shows it empty when health is zero or
 * below.
 */
using UnityEngine;

public class PlayerHealthViewScript : MonoBehaviour {
	
	private UIFilledSprite HealthBar;
	
	private GamePreferenceScript GP_Script;
	// Use this for initialization
	void Start () {
		HealthBar = GetComponent<UIFilledSprite>();
		
		GP_Script = GameObject.Find ("PlayerPreferenceObject").GetComponent<GamePreferenceScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(GP_Script.PlayerHealth > 0)
		{
			HealthBar.fillAmount = GP_Script.PlayerHealth / GP_Script.PlayerHealthMax;	
		}else{
			HealthBar.fillAmount = 0;
		}
		
	}
}
