/*
 * Drives the in-game experience bar and level label from the shared preferences and reacts when
 * the level rises. Each frame, the displayed experience eases toward the real total, and both
 * values are walked through LevelListScript.ExpValue, which holds each level's requirement. The
 * eased value sets the slider and label. The real value sets get_Level and triggers LevelUp, which
 * removes area blockers and may show a region unlock message.
 */
using UnityEngine;
using System.Collections;

public class gLookInGameExpCounterScript : MonoBehaviour {

	public GameObject LevelObject;
	public GameObject LevelUpMessage;
	public GameObject RegionUnLockMessage;
	
	public AudioClip LevelUpSound;
	
	private UISlider UIS;
	private gLookInGameExpCounterScript gIGS;
	private UILabel LevelLabel;
	
	private int ListTotalCount;
	private int ListCurrentCount;
	private int CurrentTotalExpBase;
	private int CurrentTotalExp;
	
	private LevelListScript LLS;
	private GamePreferenceScript GP_Script;
	private int preLevel;
	private int preExp;
	
	private bool levelupSoundOn; 
	
	void Start () {
		
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		LLS = GameObject.Find("PlayerPreferenceObject").GetComponent<LevelListScript>();
		UIS = gameObject.GetComponent<UISlider>();
		gIGS = gameObject.GetComponent<gLookInGameExpCounterScript>();
		
		ListTotalCount = LLS.ExpValue.Length;
		
		LevelLabel = gIGS.LevelObject.GetComponent<UILabel>();
		
		UIS.sliderValue = (0);
		
		StartCoroutine("DelayOn");
		
	}
	
	private IEnumerator DelayOn () {
				
				yield return null;
				
				// Sound and message stay off for six seconds plus two frames, so a level reached
				// in that time is not announced, including the first one when preLevel rises from
				// 0.
				yield return new WaitForSeconds(6);
				
				yield return null;
		
				levelupSoundOn = true;
				
	}
	
	void Update () {
	
		UpdateFunction ();
	
	}
	
	private void LevelUp () {
		
		GameObject ObjLevel = GameObject.Find("Level_Root_Object");
		
		if (ObjLevel != null) {
		
			StagePreferenceScript StagePreferences = ObjLevel.GetComponent<StagePreferenceScript>();
		
			// Skips unset entries and plays the unlock message for each area whose
			// DestroyAirBlockObject returns true.
			foreach (GameObject AreaObject in StagePreferences.AreaLimitedObjects) {
				if (AreaObject != null) {
					bool ret = AreaObject.GetComponent<DestroyFromExpScript>().DestroyAirBlockObject();
		
					if (ret) {
						RegionUnLockMessage.animation.Play("DebugAnimationSaveLoad");
					}
				}
			}
		
		}
		
	}
	
	private void UpdateFunction () {
	
		CurrentTotalExpBase = GP_Script.Z_Total_Exp + GP_Script.get_Z_Exp;
	
		if (preExp != CurrentTotalExpBase) {
		
			// Eases preExp toward the real total. A gap over 200 jumps to 100 short of the total,
			// a gap over 80 steps by 9, and a smaller gap steps by 3. For example, moving from 0
			// toward 500, the first frame jumps to 400.
			if ((CurrentTotalExpBase - preExp) > 200) {
				preExp = CurrentTotalExpBase - 100;
			} else if ((CurrentTotalExpBase - preExp) > 80) {
				preExp += 9;
			} else {
				preExp += 3;
			}
		
			// Clamps any overshoot. A total that fell below preExp also lands here after the +3
			// step, so the display snaps down at once.
			if (preExp > CurrentTotalExpBase) {
				preExp = CurrentTotalExpBase;
			}
		
		
			CurrentTotalExp = preExp;
		
			// Subtracts each level's requirement until the remainder fits the current level. With
			// ExpValue {100, 200} and 150 experience, 150 exceeds 100, so the remainder of 50
			// falls in level 2: the slider becomes 0.25 and the label LV:2. A value past every
			// level leaves the slider and label unchanged.
			for (int i = 0; i < ListTotalCount; CurrentTotalExp -= LLS.ExpValue[i], i++) {
		
				if (CurrentTotalExp <= LLS.ExpValue[i]) {
					if (CurrentTotalExp == 0) {
						UIS.sliderValue = ( 0 );
					} else {
						UIS.sliderValue = (float)CurrentTotalExp/(float)LLS.ExpValue[i];
					}
					
					GP_Script.get_Level_Exp = CurrentTotalExp;
				
					LevelLabel.text = " LV:" + (i + 1);
				
					break;
				}
		
			}
		
		}
	
		// Runs the same walk on the real, unsmoothed total, so get_Level is correct even while the
		// bar is still easing. CurrentTotalExpBase is reduced in place and recomputed next frame.
		for (int i = 0; i < ListTotalCount; CurrentTotalExpBase -= LLS.ExpValue[i], i++) {
	
			if (CurrentTotalExpBase <= LLS.ExpValue[i]) {
		
				GP_Script.get_Level = i + 1;
		
				// preLevel only rises, so each rise triggers LevelUp once, even when several
				// levels are gained together.
				if (preLevel < GP_Script.get_Level) {
					
					LevelUp ();
						
					preLevel = GP_Script.get_Level;
					
					if (levelupSoundOn) {
						LevelUpMessage.animation.Play("DebugAnimationSaveLoad");
						gameObject.audio.PlayOneShot(LevelUpSound);
					}
				}
		
				break;
			}
		}
		
	}
	
}
