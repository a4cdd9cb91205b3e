/*
 * A confirmation "yes" button that leads into gameplay. On click it hides its own panel and shows
 * weapon selection; the public StartLoadLevel then hides the mission menus and picks a path. That
 * path is either an intro cinema scene followed by LoadLevel, or LoadLevel straight away.
 * LoadLevel fades to black, resets shared values on GamePreferenceScript, additively loads the
 * "Player" scene and then LevelSceneName, enables the camera, HUD and panels, and fades back in.
 * Start must run before StartLoadLevel, because it caches the components used later.
 */
using UnityEngine;
using System.Collections;

public class gButtonAskYesScript : MonoBehaviour {
	public GameObject MyParentName;
	public GameObject MissionParentName;
	public GameObject MyTopRootParentName;
	public GameObject WeaponSelectPanelName;
	public string LevelSceneName;
	public bool CanPlay;
	private AsyncOperation async_player;
	private AsyncOperation async_add_level;
	public GameObject GUICamera;
	private GamePreferenceScript GP_Script;
	private GlobalAudioListenerScript AL_Script;
	private CameraFadeScript CF_Script;
	
	void Start () {
		GP_Script = GameObject.Find ("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		AL_Script = GameObject.Find ("PlayerPreferenceObject").GetComponent<GlobalAudioListenerScript>();
		CF_Script = GUICamera.GetComponent<CameraFadeScript>();
	}
	
	void OnClick () {
		if (CanPlay) {
			// A y of -2000 moves the panel off screen to hide it instead of deactivating it.
			MyParentName.transform.localPosition = new Vector3(0, -2000, 0);
			WeaponSelectPanelName.transform.localPosition = Vector3.zero;
		}
	}
	
	public void StartLoadLevel() {
		GP_Script.PlayerHealth = GP_Script.PlayerHealthMax;
		MissionParentName.transform.localPosition = new Vector3(0, -2000, 0);
		MyTopRootParentName.transform.localPosition = new Vector3(0, -2000, 0);
		if(GP_Script.BeforeGamePlayCinema) {
			if(GP_Script.nowSurvivalMode) {
				// In survival mode the cinema plays only while Z_Total_Exp is zero or below; any
				// positive value skips straight to loading.
				if(GP_Script.Z_Total_Exp > 0) StartCoroutine("LoadLevel");
				else StartCoroutine("PlayCinemaBeforeGamePlay");
			}
			else StartCoroutine("PlayCinemaBeforeGamePlay");
		}
		else StartCoroutine("LoadLevel");
	}
	
	IEnumerator PlayCinemaBeforeGamePlay(){
		AsyncOperation async_cinema = Application.LoadLevelAdditiveAsync (GP_Script.BeforeGamePlayCinemaSceneName);
		yield return async_cinema;
		AL_Script.GlobalAudioSourceOff();
		GameObject CheckGO;
		
		// Polls once per frame until the cinema's root object exists; if it never appears, this
		// loop never ends and the level never loads.
		while (true) {
			yield return null;
			CheckGO = GameObject.Find("Cinema_Root_Object");
			if(CheckGO!=null) break;
		}
		
		yield return new WaitForSeconds (1.0f);
		
		// The cinema counts as finished once its root object has been destroyed, which then starts
		// LoadLevel.
		while(true){
			yield return null;
			CheckGO = GameObject.Find("Cinema_Root_Object");
			if(CheckGO==null) {
				StartCoroutine ("LoadLevel");
				break;
			}
		}
	}
	
	IEnumerator LoadLevel() {
		
		// Fading to black first keeps the additive loads and the UI rearranging out of sight.
		CF_Script.fadeGoToBlack();
		if(GP_Script.nowSurvivalMode) {
			
			GP_Script.PlayerHealth = GP_Script.PlayerHealthMaxSV;
			GP_Script.PlayerPlayTimer = GP_Script.PlayerPlayMaxTimeSV;
		
			GP_Script.get_Z_Exp = 0;
			GP_Script.get_Enemies_Chain = 0;
			GP_Script.get_Silver = 0;
			GP_Script.get_Gold = 0;
			GP_Script.get_Level_Exp = 0;
			GP_Script.get_Enemies_Chain = 0;
			GP_Script.get_Level= 0;
			
			yield return null;
			AL_Script.GlobalAudioOff();
		
			Application.backgroundLoadingPriority = ThreadPriority.Low;

			async_player = Application.LoadLevelAdditiveAsync ("Player");
			yield return async_player;
			// The level scene starts loading only after the Player scene has completed.
			async_add_level = Application.LoadLevelAdditiveAsync (LevelSceneName);
			yield return async_add_level;

			GameObject cam = GameObject.FindWithTag ("MainCamera");
			cam.camera.enabled = true;
			GP_Script.HUDRoot.GetComponent<HUDInitializeScript>().Enable();
			GP_Script.HUD_Enable = true;
			
			GP_Script.canDecreaseTimer = true;
			GP_Script.reachToGoal = false;
			GP_Script.preReachToGoal = true;
			
			// The magazine starts full and the reserve holds the rest, e.g. max 120 and slot 30
			// give 90 in reserve and 30 loaded.
			GP_Script.BulletCount_CurrentTotalNumber = GP_Script.BulletCount_MaxNumber - GP_Script.BulletCount_SlotNumber;
			GP_Script.BulletCount_RemainNumber = GP_Script.BulletCount_SlotNumber;
			GameObject.Find("Panel-WeaponChange").GetComponent<gPanelWeaponChangeRootScript>().InitializePosition();
			GP_Script.InGameSpeedRate = 1.0f;
			GP_Script.PlayerWeaponStyle = 0;
			GameObject IngamePanelObject = GameObject.Find ("Panel-99-Game");
			IngamePanelObject.transform.localPosition = Vector3.zero;
			IngamePanelObject.GetComponent<gPanelInGameRootMenuScript>().resetPosition();
			
			// Level_Root_Object lives in the loaded level scene, so this lookup only works after
			// the load above.
			GameObject.Find ("Level_Root_Object").GetComponent<StagePreferenceScript>().InitStagePreference();
			
		} else {
			GP_Script.PlayerHealth = GP_Script.PlayerHealthMax;
			
			yield return null;
			AL_Script.GlobalAudioOff();
		
			Application.backgroundLoadingPriority = ThreadPriority.Low;

			async_player = Application.LoadLevelAdditiveAsync ("Player");
			yield return async_player;
			async_add_level = Application.LoadLevelAdditiveAsync (LevelSceneName);
			yield return async_add_level;
			
			GameObject cam = GameObject.FindWithTag ("MainCamera");
			cam.camera.enabled = true;
			GP_Script.HUDRoot.GetComponent<HUDInitializeScript>().Enable();
			GP_Script.HUD_Enable = true;
			
			GP_Script.canDecreaseTimer = true;
			GP_Script.reachToGoal = false;
			GP_Script.preReachToGoal = true;
			if(GP_Script.nowSurvivalMode) {
				GP_Script.PlayerHealth = GP_Script.PlayerHealthMaxSV;
			} else {
				GP_Script.PlayerHealth = GP_Script.PlayerHealthMax;
			}
			
			
			GP_Script.BulletCount_CurrentTotalNumber = GP_Script.BulletCount_MaxNumber - GP_Script.BulletCount_SlotNumber;
			GP_Script.BulletCount_RemainNumber = GP_Script.BulletCount_SlotNumber;
			GameObject.Find("Panel-WeaponChange").GetComponent<gPanelWeaponChangeRootScript>().InitializePosition();
			GP_Script.InGameSpeedRate = 1.0f;
			GP_Script.PlayerWeaponStyle = 0;
			GameObject IngamePanelObject = GameObject.Find ("Panel-99-Game");
			IngamePanelObject.transform.localPosition = Vector3.zero;
			IngamePanelObject.GetComponent<gPanelInGameRootMenuScript>().resetPosition();
			
			GameObject.Find ("Level_Root_Object").GetComponent<StagePreferenceScript>().InitStagePreference();
			
		}
		
		// Fades back in only after every reset and panel step has run.
		CF_Script.fadeGoToClear();
		
	}
}
