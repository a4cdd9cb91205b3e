/*
 * Shows the player's money on this label as "<amount> GOLD" and redraws it once a second for as
 * long as the object runs. The first value appears only after the first second has passed.
 */
using UnityEngine;
using System.Collections;

public class gLabelUserGoldViewScript : MonoBehaviour {

	private GamePreferenceScript GP_Script;

	void Start () {
	
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	
		StartCoroutine("DelayAndGetGold");
	
	}
	
	public void ReDrawCurrentGold () {
	
		GetComponent<UILabel>().text = GP_Script.Z_Money.ToString()+" GOLD";
	
	}
	
	private IEnumerator DelayAndGetGold () {
				
		while(true){
			yield return new WaitForSeconds(1.0f);
			ReDrawCurrentGold();
		}
		
	}
	
}
