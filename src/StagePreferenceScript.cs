/*
 * Holds per-stage settings and moves them in and out of the shared GamePreferenceScript.
 * InitStagePreference starts a load, one frame later, that applies the fog color, loads the stage
 * status, resets health, timer, ammo and flags (with survival maxima in survival mode), restores
 * picked items from an underscore-separated Y/N code and records the start time. In survival mode,
 * Start applies the fog color and moves CameraRoot to the trigger whose name matches the stored
 * target. The two SetDataToGamePreference methods save best time, the item code and the weapon
 * release level at stage end.
 */
using UnityEngine;
using System.Collections;

public class StagePreferenceScript : MonoBehaviour {
	
	public string StageCode = "M0-0";
	
	public string CinemaSceneName = string.Empty;
	
	/// <summary>
	/// Entry i matches letter i of the item code, and an entry flagged Y is destroyed on load.
	/// </summary>
	public GameObject[] StageItemsTriggers;
  
    private string ItemGetCode;
	
	public int WeaponReleaseCode;
		
	public bool EndPlayCinema;
	
	public Color FogColor = new Color (0.576f,0.576f,0.576f,1.000f);
	
	public bool introMessageOn;
	
	public string introMessage = string.Empty;
	
	/// <summary>
	/// Eight flags, so only the first eight letters of the code and the first eight triggers are
	/// tracked.
	/// </summary>
	private bool[] ItemCodeList = new bool[8];
	
	private GamePreferenceScript GP_Script;
	
	private PlayerBaseScript PlayerScript;
	
	/// <summary>
	/// Time.fixedTime when the load ran; clear times are measured from here.
	/// </summary>
	private float startTime;
	
	private float bestTime;

	public GameObject[] SurvivalTriggerObjects;
	
	public GameObject[] AreaLimitedObjects;
	
	private int gatheringSilver;
  
  // Use this for initialization
  void Start () {
		GP_Script = GameObject.Find ("PlayerPreferenceObject").GetComponent<GamePreferenceScript> ();
		
		PlayerScript = GameObject.Find ("Jeff_Prefab").GetComponent<PlayerBaseScript> ();
	
		if(GP_Script.nowSurvivalMode)
		{
          EnvSettings();
		  // Started by name; the coroutine waits one frame before it reads other objects.
		  StartCoroutine("SetCameraRootToPoint");
		}
	}
	
	public void InitStagePreference () {
		// The work runs a frame later, after the yield in DelayLoad.
		StartCoroutine("DelayLoad");
	}
  
  public void EnvSettings()
  {
      GameObject CameraRoot = GameObject.Find ("Main Camera");	
	  
	  if(CameraRoot != null)
	  {
          CameraRoot.camera.backgroundColor = FogColor;	  
	  }
    RenderSettings.fogColor = FogColor;
  }
	
  private IEnumerator DelayLoad(){
		yield return null;
		
		GameObject CameraRoot = GameObject.Find ("Main Camera");
		if(CameraRoot != null)
		{
          CameraRoot.camera.backgroundColor = FogColor;	  
		}
		RenderSettings.fogColor = FogColor;
		
		GP_Script.loadStageStatus (StageCode);		
		
		GP_Script.CurrentStage_StageCode = StageCode;
		// Fresh-run flags: the timer may count down, the goal is not yet reached, the player is
		// alive and points are zero.
		GP_Script.canDecreaseTimer = true;
		GP_Script.reachToGoal = false;
		GP_Script.preReachToGoal = true;
		GP_Script.PlayerDyNow = false;
		GP_Script.CurrentStagePoint = 0;
		
		if(GP_Script.nowSurvivalMode)
		{
		  GP_Script.PlayerHealth = GP_Script.PlayerHealthMaxSV;
	      GP_Script.PlayerPlayTimer = GP_Script.PlayerPlayMaxTimeSV;	
		}else{
		  GP_Script.PlayerHealth = GP_Script.PlayerHealthMax;
          GP_Script.PlayerPlayTimer = GP_Script.PlayerPlayMaxTime;		
		}
		
		// Reserve is the maximum minus one loaded slot: a maximum of 30 with a slot of 6 leaves 24
		// in reserve and 6 ready.
		GP_Script.BulletCount_CurrentTotalNumber = GP_Script.BulletCount_MaxNumber - GP_Script.BulletCount_SlotNumber;
		GP_Script.BulletCount_RemainNumber = GP_Script.BulletCount_SlotNumber;
		
		GP_Script.checkPlayerCanPlayNumber();
		if(GP_Script.nowSurvivalMode)
		{
			
		}else{
		  // A non-survival load spends one play from the count; survival mode leaves the count
		  // unchanged.
		  GP_Script.PlayerCanPlay_Current--;
		}
		GP_Script.PlayerWeaponStyle = 0;
		
		GP_Script.BulletCount_CanFireNext = true;
		GP_Script.BulletCount_Empty = false;
		GP_Script.BulletCount_Reloading = false;
		
		// Must be copied before LoadItemCodeList parses it.
		ItemGetCode = GP_Script.CurrentStage_ItemPickedCode;
							
		LoadItemCodeList ();
		
		startTime = Time.fixedTime;
		
		// Runs after the ammo counts above are set.
		PlayerScript.SetBulletCount();
		
		GP_Script.saveAllDataWithoutStage();
		
		// Survival shows its intro once, from SetCameraRootToPoint.
		if(introMessageOn && !GP_Script.nowSurvivalMode)
		{
		  StartCoroutine("introMessageShow");	
		}
		
  }
  
  private IEnumerator SetCameraRootToPoint()
  {
	  yield return null;
	  
	  bool success = false;
	  
	  string TargetPointName = GP_Script.TargetUniqueName;
	  
	  foreach(GameObject getLevelObject in SurvivalTriggerObjects)
	  {
	    // Every entry needs a LevelConnectionTriggerScript, because GetComponent's result is used
	    // directly.
	    if(getLevelObject.GetComponent<LevelConnectionTriggerScript>().UniqueName == TargetPointName)
		{
			GameObject.Find("CameraRoot").transform.position = getLevelObject.transform.position;
			success = true;
			break;
		}
	  }
	  
	  // With no matching UniqueName, the camera falls back to the first survival trigger, so the
	  // array must not be empty.
	  if(!success)
	  {
	    GameObject.Find("CameraRoot").transform.position = SurvivalTriggerObjects[0].transform.position;
	  }
	  
	  // Shows the intro only to a player with zero total experience; clearing hideIntroMessage
	  // keeps it from showing again.
	  if(introMessageOn && GP_Script.Z_Total_Exp == 0 && GP_Script.hideIntroMessage)
	  {
          StartCoroutine("introMessageShow");
          GP_Script.hideIntroMessage = false;		  
	  }
  }
  
  private IEnumerator introMessageShow()
  {
	  yield return null;
	  
	  GameObject.Find("Panel-CharacterChat").GetComponent<gPanelChatControlScript>().ShowChatPanel(introMessage);
  }
  
  private void LoadItemCodeList()
  {
    // Splits on the underscore character: "Y_N_Y" gives three parts, and flags past the end of the
    // string keep their current value.
    string[] stageItemCodes = ItemGetCode.Split ("_"[0]);
	  
	 for(int i = 0 ; i < ItemCodeList.Length ; i++){
		if(stageItemCodes.Length > i){
			if(stageItemCodes[i] == "Y"){
				ItemCodeList[i] = true;
				StageItemsTriggers[i].GetComponent<TriggerStatusScript>().Camera_EnterCount ++;
				// Already-collected items are removed from the stage.
				Destroy(StageItemsTriggers[i]);
			
			}else{
				ItemCodeList[i] = false;
			}
		}
	 }
  }
  
  private void SetItemCodeListToString(){
	  for(int i = 0 ; i < ItemCodeList.Length ; i++){
		// Only slots not yet collected are checked, so an item saved as Y earns no second Z_Money;
		// destroyed triggers compare equal to null and are skipped.
		if(ItemCodeList[i] == false && StageItemsTriggers.Length > i && StageItemsTriggers[i] != null){
			// A trigger entered during this run counts as collected and adds one to Z_Money.
			if(StageItemsTriggers[i].GetComponent<TriggerStatusScript>().Camera_EnterCount > 0){
				ItemCodeList[i] = true;
				GP_Script.Z_Money ++;
			}			
		}
	 } 
	  
	  ItemGetCode = string.Empty;
	  
	  // Rebuilds the code with one letter per flag: true, false, true, then five false give
	  // "Y_N_Y_N_N_N_N_N".
	  for(int i = 0 ; i < ItemCodeList.Length ; i ++ ){
		  if(i > 0)
		  {
		    ItemGetCode += "_";
		  }
		  
		 if(ItemCodeList[i] == true){
			 ItemGetCode += "Y";
		 }else{
			 ItemGetCode += "N";
		 }
	  }
  }
  
  public void SetDataToGamePreference(){
	  
	  
	  // Clear time is measured from startTime, and a faster run replaces the stored best.
	  float clearTime = Time.fixedTime - startTime;
	  
	  if(clearTime < GP_Script.CurrentStage_BestClearTime)
	  {
	    GP_Script.CurrentStage_BestClearTime = clearTime;
	  }
	  
	  SetItemCodeListToString();
	
	  GP_Script.CurrentStage_ItemPickedCode = ItemGetCode;
	  
	  
	  // A first clear grants one Z_Money and sets grade 1; later clears change neither.
	  if(GP_Script.CurrentStage_ClearGrade == 0)
	  {
		  GP_Script.Z_Money ++;
		  GP_Script.CurrentStage_ClearGrade = 1;
	  }
	  
	  // The release level only rises here; a lower stage code leaves it as it is.
	  if(GP_Script.WeaponReleaseLevelCode < WeaponReleaseCode)
	  {
          GP_Script.WeaponReleaseLevelCode = WeaponReleaseCode;
		  GP_Script.ReloadWeaponDataFromWeaponCode();
	  }
  }
  
  /// <summary>
  /// Same as SetDataToGamePreference, except that a first clear sets the grade without the Z_Money
  /// bonus.
  /// </summary>
  public void SetDataToGamePreferenceSV(){
	  
	  
	  float clearTime = Time.fixedTime - startTime;
	  
	  if(clearTime < GP_Script.CurrentStage_BestClearTime)
	  {
	    GP_Script.CurrentStage_BestClearTime = clearTime;
	  }
	  
	  SetItemCodeListToString();
	
	  GP_Script.CurrentStage_ItemPickedCode = ItemGetCode;
	  
	  
	  if(GP_Script.CurrentStage_ClearGrade == 0)
	  {
		  GP_Script.CurrentStage_ClearGrade = 1;
	  }
	  
	  if(GP_Script.WeaponReleaseLevelCode < WeaponReleaseCode)
	  {
          GP_Script.WeaponReleaseLevelCode = WeaponReleaseCode;
		  GP_Script.ReloadWeaponDataFromWeaponCode();
	  }
  }
  
  
  /// <summary>
  /// Adds to a silver total held by this stage object.
  /// </summary>
  public void addSilverPoint(int silverPoints)
  {
	  gatheringSilver += silverPoints;
  }

}
