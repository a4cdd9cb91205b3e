/*
 * Counts four score labels up from zero, along one of two chains of coroutines picked by
 * GP_Script.nowSurvivalMode. StartAnimationLabelText reads the targets from GamePreferenceScript
 * and starts the first coroutine. Each coroutine waits 1.5 seconds, raises its current value once
 * per frame until it reaches the target, clamps it, writes the label and starts the next. The
 * normal chain is Attack, Health, Stage, then Total; the survival chain is BookAnimation on the
 * stage label, then GatherGoldAnimation on the health label, then TotalGoldAnimation. Start must
 * run first, because it caches GP_Script and LLS.
 */
using UnityEngine;
using System.Collections;

public class gPanelAnimationCountScript : MonoBehaviour {
	public GameObject HealthLabelObject;
	public GameObject StageLabelObject;
	public GameObject AttackLabelObject;
	public GameObject TotalLabelObject;
	
	int HealthPoint= 0;
	int HealthCurrentPoint = 0;
	int StagePoint = 0;
	int StageCurrentPoint =0;
	int AttackPoint = 0;
	int AttackCurrentPoint = 0;
	int TotalPoint = 0;
	int TotalCurrentPoint = 0;
	
	/// <summary>
	/// Step fraction for the normal counts, applied as ceil(target * 0.02) per frame: a target of
	/// 5000 rises by 100 a frame and finishes in 50 frames.
	/// </summary>
	float addRate = 0.02f;
	float addRateSV = 0.01f;
	
	GamePreferenceScript GP_Script;
	LevelListScript LLS;
	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		LLS = GameObject.Find("PlayerPreferenceObject").GetComponent<LevelListScript>();
	}
	/// <summary>
	/// In survival mode the labels start blank rather than at 0.
	/// </summary>
	public void SetCountZero(){
		if(GP_Script.nowSurvivalMode){
			HealthLabelObject.GetComponent<UILabel>().text = string.Empty;
			StageLabelObject.GetComponent<UILabel>().text = string.Empty;
			AttackLabelObject.GetComponent<UILabel>().text = string.Empty;
			TotalLabelObject.GetComponent<UILabel>().text = string.Empty;
		}
		else{
			HealthLabelObject.GetComponent<UILabel>().text = "0";
			StageLabelObject.GetComponent<UILabel>().text = "0";
			AttackLabelObject.GetComponent<UILabel>().text = "0";
			TotalLabelObject.GetComponent<UILabel>().text = "0";
		}
	}
	public void  StartAnimationLabelText(){
		SetCountZero();
		// A negative time left is clamped so it cannot lower the health score.
		if( GP_Script.PlayerPlayTimer < 0 ) GP_Script.PlayerPlayTimer = 0;
		if(GP_Script.nowSurvivalMode){
			AttackPoint =GP_Script.get_Z_Exp;
			// Integer division: 2500 silver and 3 gold give 2 + 3 = 5.
			TotalPoint = GP_Script.get_Silver/1000 + GP_Script.get_Gold;
			StagePoint =GP_Script.get_Silver;
			HealthPoint = GP_Script.get_Gold;
			StartCoroutine("BookAnimation");
		}
		else{
			// Both values are truncated before adding: health 80 with 30.7 seconds left gives (80
			// + 30) * 100 = 11000.
			HealthPoint = ((int) GP_Script.PlayerHealth + (int) GP_Script.PlayerPlayTimer) * 100;
			StagePoint = 5000;
			AttackPoint = GP_Script.CurrentStagePoint;
			TotalPoint = HealthPoint + StagePoint + AttackPoint;
			StartCoroutine("AttackAnimation");
			
		}
	}
	
	IEnumerator BookAnimation(){
		yield return new WaitForSeconds(1.5f);
		while(true){
			// Ceil keeps the step at least 1 for a positive target, so 30 gives ceil(0.6) = 1. A
			// target of 0 gives a step of 0 and ends on the first frame, since 0 >= 0.
			StageCurrentPoint += (int)Mathf.Ceil(StagePoint*addRate);
			// Overshoot is clamped: target 130 steps by 3 and reaches 132 on frame 44, which is
			// shown as 130.
			if(StageCurrentPoint >= StagePoint ){
				StageCurrentPoint = StagePoint;
				StageLabelObject.GetComponent<UILabel>().text = StageCurrentPoint.ToString();
				
				StartCoroutine("GatherGoldAnimation");
				break;
			}
			StageLabelObject.GetComponent<UILabel>().text = StageCurrentPoint.ToString();
			yield return null;
		}
	}
	
	IEnumerator GatherGoldAnimation(){
		yield return new WaitForSeconds(1.5f);
		while(true){
			// Counts by exactly 1 per frame, so the time grows with the target: 300 gold takes 300
			// frames.
			HealthCurrentPoint += 1;
			if(HealthCurrentPoint >= HealthPoint ){
				HealthCurrentPoint = HealthPoint;
				HealthLabelObject.GetComponent<UILabel>().text = HealthCurrentPoint.ToString();
				
				StartCoroutine("TotalGoldAnimation");
				break;
			}
			HealthLabelObject.GetComponent<UILabel>().text = HealthCurrentPoint.ToString();
			yield return null;
		}
	}
	
	IEnumerator TotalGoldAnimation(){
		yield return new WaitForSeconds(1.5f);
		while(true){
			TotalCurrentPoint += 1;
			if(TotalCurrentPoint >= TotalPoint ){
				TotalCurrentPoint = TotalPoint;
				TotalLabelObject.GetComponent<UILabel>().text = TotalCurrentPoint.ToString();
				break;
			}
			TotalLabelObject.GetComponent<UILabel>().text = TotalCurrentPoint.ToString();
			yield return null;
		}
	}
	
	/// <summary>
	/// Counts AttackPoint up on the stage label at 1% a frame. Meanwhile the health label shows the
	/// level for AttackCurrentPoint + StagePoint experience. It then starts SurvivalTotalExp.
	/// </summary>
	IEnumerator GatheringExp(){
		yield return new WaitForSeconds(1.5f);
		AttackLabelObject.GetComponent<UILabel>().text = "0";
		AttackCurrentPoint = 0;
		while(true){
			AttackCurrentPoint += (int) Mathf.Ceil(AttackPoint*addRateSV);
			if(AttackCurrentPoint >= AttackPoint ){
				AttackCurrentPoint = AttackPoint;
				StageLabelObject.GetComponent<UILabel>().text = AttackCurrentPoint.ToString();
				HealthLabelObject.GetComponent<UILabel>().text = getCurrentLevelInt(AttackCurrentPoint+StagePoint).ToString();
				break;
			}
			StageLabelObject.GetComponent<UILabel>().text = AttackCurrentPoint.ToString();
			HealthLabelObject.GetComponent<UILabel>().text = getCurrentLevelInt(AttackCurrentPoint+StagePoint).ToString();
			if(AttackPoint == 0){
				AttackCurrentPoint = AttackPoint;
				StageLabelObject.GetComponent<UILabel>().text = AttackCurrentPoint.ToString();
				HealthLabelObject.GetComponent<UILabel>().text = getCurrentLevelInt(AttackCurrentPoint+StagePoint).ToString();
				break;
			}
			yield return null;
		}
		StartCoroutine("SurvivalTotalExp");
	}
	
	IEnumerator SurvivalTotalExp(){
		yield return new WaitForSeconds(0.75f);
		AttackLabelObject.GetComponent<UILabel>().text = "0";
		TotalCurrentPoint = StagePoint;
		while(true){
			TotalCurrentPoint += (int) Mathf.Ceil(AttackPoint*addRateSV);
			if(TotalCurrentPoint >= TotalPoint ){
				TotalCurrentPoint = TotalPoint;
				TotalLabelObject.GetComponent<UILabel>().text = TotalCurrentPoint.ToString();
				break;
			}
			TotalLabelObject.GetComponent<UILabel>().text = TotalCurrentPoint.ToString();
			// With AttackPoint 0 the step is 0 and the total could stay below TotalPoint for good,
			// so it jumps straight to the total.
			if(AttackPoint == 0){
				TotalCurrentPoint = TotalPoint;
				TotalLabelObject.GetComponent<UILabel>().text = TotalCurrentPoint.ToString();
				break;
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Subtracts each LLS.ExpValue threshold that the remaining experience strictly exceeds; the
	/// first threshold it does not exceed gives level index + 1. With thresholds 100 and 200, an
	/// input of 250 leaves 150, which is not above 200, so it gives level 2; exactly 100 stays at
	/// level 1. An index of 25 or more, or running past every threshold, gives 25.
	/// </summary>
	int getCurrentLevelInt(int totalExp){
		int returnTotal = totalExp;
		for(int i = 0;i < LLS.ExpValue.Length ;i++ ){
			
			if(returnTotal > LLS.ExpValue[i]){
				returnTotal-= LLS.ExpValue[i];
			}
			else{
				
				if(i < 25){
					return 1+i;
				}
				break;
			}
		}
		return 25;
	}
	IEnumerator AttackAnimation(){
		yield return new WaitForSeconds(1.5f);
		while(true){
			AttackCurrentPoint += (int)Mathf.Ceil(AttackPoint*addRate);
			if(AttackCurrentPoint >= AttackPoint ){
				AttackCurrentPoint = AttackPoint;
				AttackLabelObject.GetComponent<UILabel>().text = AttackCurrentPoint.ToString();
				
				StartCoroutine("HealthAnimation");
				break;
			}
			AttackLabelObject.GetComponent<UILabel>().text = AttackCurrentPoint.ToString();
			yield return null;
		}
	}
	
	IEnumerator HealthAnimation(){
		yield return new WaitForSeconds(1.5f);
		while(true){
			HealthCurrentPoint += (int) Mathf.Ceil(HealthPoint*addRate);
			if(HealthCurrentPoint >= HealthPoint ){
				HealthCurrentPoint = HealthPoint;
				HealthLabelObject.GetComponent<UILabel>().text = HealthCurrentPoint.ToString();
				
				StartCoroutine("StageAnimation");
				break;
			}
			HealthLabelObject.GetComponent<UILabel>().text = HealthCurrentPoint.ToString();
			yield return null;
		}
	}
	
	IEnumerator StageAnimation(){
		yield return new WaitForSeconds(1.5f);
		while(true){
			StageCurrentPoint += (int) Mathf.Ceil(StagePoint*addRate);
			if(StageCurrentPoint >= StagePoint ){
				StageCurrentPoint = StagePoint;
				StageLabelObject.GetComponent<UILabel>().text = StageCurrentPoint.ToString();
				
				StartCoroutine("TotalAnimation");
				break;
			}
			StageLabelObject.GetComponent<UILabel>().text = StageCurrentPoint.ToString();
			yield return null;
		}
	}
	
	IEnumerator TotalAnimation(){
		yield return new WaitForSeconds(1.5f);
		while(true){
			// The step is 2% of the whole total, so this count also ends in about 50 frames
			// however large the total is.
			TotalCurrentPoint += (int) Mathf.Ceil(TotalPoint*addRate);
			if(TotalCurrentPoint >= TotalPoint ){
				TotalCurrentPoint = TotalPoint;
				TotalLabelObject.GetComponent<UILabel>().text = TotalCurrentPoint.ToString();
				break;
			}
			TotalLabelObject.GetComponent<UILabel>().text = TotalCurrentPoint.ToString();
			yield return null;
		}
	}
}
