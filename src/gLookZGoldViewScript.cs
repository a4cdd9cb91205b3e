/*
 * Shows the player's money as "<amount> GOLD" and rewrites the label only when Z_Money differs
 * from the last value written.
 */
using UnityEngine;

public class gLookZGoldViewScript : MonoBehaviour {
	
	private GamePreferenceScript GP_Script;
	private UILabel label;
	
	private int money; 
	
	void Start () {
		
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	
		label = GetComponent<UILabel>();
		
		label.text = GP_Script.Z_Money.ToString()+" GOLD";
		
	}
	
	void Update () {
	
	
		// money starts at 0, so a balance of 0 keeps the text set in Start and never takes this
		// branch.
		if (money != GP_Script.Z_Money) {
			
			label.text = GP_Script.Z_Money.ToString()+" GOLD";
			
			money = GP_Script.Z_Money;
		}
		
	}
}
