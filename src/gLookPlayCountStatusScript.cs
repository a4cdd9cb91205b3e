/*
 * Once a second, rebuilds a label showing the player's play allowance. If current or max is above
 * 99, it shows INFINITY PLAY with no numbers. Otherwise it shows a countdown while current is
 * below max, or FULL when it is not, followed by "current / max PLAY" in red when no plays remain
 * and in white otherwise.
 */
using UnityEngine;
using System.Collections;

public class gLookPlayCountStatusScript : MonoBehaviour {
	
	private GamePreferenceScript GP_Script;
	private UILabel label;
	private System.TimeSpan Tspan;
	
	private string messageLine = string.Empty;
	private bool secLook;
	
	void Start () {
	
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		label = GetComponent<UILabel>();
	
		StartCoroutine("LookPlayCountLoop");
		
	}
	
	private IEnumerator LookPlayCountLoop() {
	
		while (true) {
		
			messageLine = string.Empty;
		
			if (GP_Script.PlayerCanPlay_Current > 99 || GP_Script.PlayerCanPlay_Max > 99) {
			
				//infinity
				messageLine += "INFINITY PLAY";
			
			} else if (GP_Script.PlayerCanPlay_Current < GP_Script.PlayerCanPlay_Max) {
			
				// The negated result of checkPlayerCanPlayNumber is taken as ticks. The parts are
				// printed without padding, so 1 hour 5 minutes 3 seconds shows as 1:5:3.
				Tspan = new System.TimeSpan(GP_Script.checkPlayerCanPlayNumber() * ( -1 ) );
				
				messageLine += Tspan.Hours + ":" + Tspan.Minutes + ":" + Tspan.Seconds + "  ";
			
			} else {
			
				messageLine += " FULL ";
			
			}
		
			if (GP_Script.PlayerCanPlay_Current > 99 || GP_Script.PlayerCanPlay_Max > 99) {
			
			} else if (GP_Script.PlayerCanPlay_Current == 0) {
		
				// [FF0000] is an NGUI color tag, so "0 / 5 PLAY" is drawn in red.
				messageLine += "[FF0000]" + GP_Script.PlayerCanPlay_Current.ToString() + " / " + GP_Script.PlayerCanPlay_Max.ToString() + " PLAY";
		
			} else {
		
				messageLine += "[FFFFFF]" + GP_Script.PlayerCanPlay_Current.ToString() + " / " + GP_Script.PlayerCanPlay_Max.ToString() + " PLAY";
		
			}
		
			label.text = messageLine;
			
			yield return new WaitForSeconds(1.0f);
		
		}
	
	}
}
