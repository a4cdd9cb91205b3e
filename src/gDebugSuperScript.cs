/*
 * After a click and a short delay, applies a debug change to the shared player preferences chosen
 * by Code, then reloads the root GUI panel. Code 10 adds 1000 money; 20 sets index 3 of every
 * weapon properties array to 1; 30 sets StageUnlockLevel to 9999; 40 raises maximum health, play
 * time and damage cut; 50 adds 20 plays. Code -1 combines 20, 30 and 40 and sets money to 9999.
 */
using UnityEngine;
using System.Collections;

public class gDebugSuperScript : MonoBehaviour {

	public int Code;
	private GamePreferenceScript GP_Script;
	
	void Start () {
		
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	
	}
	
	void OnClick() {
	
		StartCoroutine("DelaySet");
	
	}
	
	private IEnumerator DelaySet() {
        // Waits a frame, one second and another frame before changing anything.
        yield return null;
        yield return new WaitForSeconds(1);
        yield return null;
		
		if (Code == -1) {
		
			//PlayerHealthMax
			GP_Script.PlayerHealthMax = 99999.9f;
			//PlayerPlayTimer
			GP_Script.PlayerPlayMaxTime = (99999.9f);
			//PlayerCutDamageRate
			GP_Script.PlayerCutDamageRate = 60f;
			//Money
			GP_Script.Z_Money = 9999;
			//Weapons
			GP_Script.SniperProperties[3] = 1;
			GP_Script.ShotgunProperties[3] = 1;
			GP_Script.RevolverProperties[3] = 1;
			GP_Script.CrossBowProperties[3] = 1;
			GP_Script.AssaultProperties[3] = 1;
			GP_Script.ShovelProperties[3] = 1;
			GP_Script.ChainSawProperties[3] = 1;
			GP_Script.KatanaProperties[3] = 1;
			GP_Script.AxeProperties[3] = 1;
			//StageUnlockLevel
			GP_Script.StageUnlockLevel = 9999;
			
		}
		
		if (Code == 10) {
		
			GP_Script.Z_Money += 1000;
		
		}
		
		if (Code == 20) {
		
			GP_Script.SniperProperties[3] = 1;
			GP_Script.ShotgunProperties[3] = 1;
			GP_Script.RevolverProperties[3] = 1;
			GP_Script.CrossBowProperties[3] = 1;
			GP_Script.AssaultProperties[3] = 1;
			GP_Script.ShovelProperties[3] = 1;
			GP_Script.ChainSawProperties[3] = 1;
			GP_Script.KatanaProperties[3] = 1;
			GP_Script.AxeProperties[3] = 1;
		
		}
		
		if (Code == 30) {
		
			GP_Script.StageUnlockLevel = 9999;
		
		}
		
		if (Code == 40) {
		
			GP_Script.PlayerHealthMax = 99999.9f;
			GP_Script.PlayerPlayMaxTime = (99999.9f);
			GP_Script.PlayerCutDamageRate = 60f;
		
		}
		
		if (Code == 50) {
		
			GP_Script.PlayerCanPlay_Current += 20;
		
		}
		
		// Runs for every Code, including values that match no branch, so the GUI reloads even when
		// nothing changed.
		GameObject.Find("RootPanel").GetComponent<gRootGUIPanelScript>().reloadAll();
	
	}
	
	
	
}
