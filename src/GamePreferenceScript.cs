using UnityEngine;
using System.Collections;

/// <summary>
/// Shared game state on "PlayerPreferenceObject": player stats, weapon data, money, play counts,
/// the current stage and the save data. Saved values are loaded in Awake; each PlayerPrefs key is
/// the field name.
/// </summary>
public class GamePreferenceScript : MonoBehaviour {

	// Mode and per-frame game state
	public bool nowSurvivalMode;
	public float InGameSpeedRate = 1.0f;
	public bool canDecreaseTimer;
	public bool reachToGoal;
	public bool preReachToGoal;
	public bool PlayerDyNow;
	public bool HUD_Enable;
	public GameObject HUDRoot;
	public float playerSpeedRate = 1.0f;
	public int PlayerWeaponStyle;
	public string LatestLevel = string.Empty;
	public string TargetUniqueName = string.Empty;

	// Player vitals and upgradable stats
	public float PlayerHealth = 100f;
	public float PlayerHealthMax = 100f;
	public float PlayerHealthMaxSV = 100f;
	public float PlayerPlayTimer = 300f;
	public float PlayerPlayMaxTime = 300f;
	public float PlayerPlayMaxTimeSV = 300f;
	public float PlayerCutDamageRate;
	public float PlayerCutDamageRateSV;
	public float PlayerRunStamina = 1.0f;

	// Weapon in hand (copied from the Properties arrays by PlayerBaseScript)
	public float BulletCount_DamageValue;
	public int BulletCount_MaxNumber;
	public int BulletCount_SlotNumber;
	public int BulletCount_RemainNumber;
	public int BulletCount_CurrentTotalNumber;
	public float BulletCount_FireRateTime;
	public float BulletCount_PreFireTime;
	public bool BulletCount_CanFireNext = true;
	public bool BulletCount_Reloading;
	public bool BulletCount_Empty;
	public int MeleeDecreaseStaminaRate;
	public bool OneHandGun;
	public string MainWeaponPath = string.Empty;
	public string MeleeWeaponPath = string.Empty;

	// Targeting and camera
	public GameObject PlayerAttackTarget;
	public bool PlayerAttackOn;
	public float PlayerAttackRangeMax = 10f;
	public float TargetEnemyHealth;
	public float CameraShakeValue;
	public float CameraShakeStep = 0.05f;
	public bool Config_CameraInvert;
	public float Config_CameraRotSpeed = 0.75f;

	// Money, play counts, ads
	public int Z_Money;
	public int PlayerCanPlay_Current = 5;
	public int PlayerCanPlay_Max = 5;
	public int StageUnlockLevel;
	public int InAppBillingCode;
	public bool ShowAdvertisment = true;

	// Experience
	public int Z_Total_Exp;
	public int Z_Level = 1;
	public int Z_Exp;

	// Gathered during the current run; kept on stage clear or quit
	public int get_Z_Exp;
	public int get_Silver;
	public int get_Gold;
	public int get_Level;
	public int get_Level_Exp;
	public int get_Enemies_Chain;

	// Current stage and mission
	public string CurrentStage_StageCode = string.Empty;
	public string CurrentStage_ItemPickedCode = NoStageItems;
	public float CurrentStage_BestClearTime = float.MaxValue;
	public int CurrentStage_ClearGrade;
	public int CurrentStageLevel;
	public int CurrentStagePoint;
	public int CurrentMissionPage;
	public int WeaponReleaseLevelCode;
	public int CinemaPlayLevel;
	public bool BeforeGamePlayCinema;
	public string BeforeGamePlayCinemaSceneName = string.Empty;
	public bool hideIntroMessage = true;

	// Weapon arrays: [0] damage, [1] ammo capacity (melee: stamina cost, negative),
	// [2] magazine (melee 0), [3] owned 0/1, [4] fire interval in ms (melee 0).

	// Story mode guns
	public int[] AssaultProperties = new int[] {15, 150, 30, 0, 120};
	public int[] CrossBowProperties = new int[] {60, 20, 1, 0, 1200};
	public int[] FamasProperties = new int[] {16, 125, 25, 0, 100};
	public int[] HandgunProperties = new int[] {10, 60, 12, 1, 400};
	public int[] HandgunP22Properties = new int[] {8, 80, 10, 0, 300};
	public int[] M249Properties = new int[] {14, 300, 100, 0, 90};
	public int[] MusketoonLProperties = new int[] {70, 20, 1, 0, 2000};
	public int[] MusketoonSProperties = new int[] {55, 20, 1, 0, 1800};
	public int[] RevolverProperties = new int[] {25, 36, 6, 0, 700};
	public int[] ShotgunProperties = new int[] {40, 32, 8, 0, 900};
	public int[] ShotgunM4Properties = new int[] {35, 42, 7, 0, 600};
	public int[] SniperProperties = new int[] {80, 25, 5, 0, 1500};
	public int[] UziProperties = new int[] {9, 160, 32, 0, 80};

	// Story mode melee weapons
	public int[] AxeProperties = new int[] {45, -6, 0, 0, 0};
	public int[] BatProperties = new int[] {20, -3, 0, 1, 0};
	public int[] BroadSwordProperties = new int[] {55, -7, 0, 0, 0};
	public int[] ButchersProperties = new int[] {30, -3, 0, 0, 0};
	public int[] ChainSawProperties = new int[] {60, -8, 0, 0, 0};
	public int[] CrowBarProperties = new int[] {25, -3, 0, 0, 0};
	public int[] GolfClubProperties = new int[] {22, -3, 0, 0, 0};
	public int[] KatanaProperties = new int[] {50, -5, 0, 0, 0};
	public int[] M9KnifeProperties = new int[] {18, -2, 0, 0, 0};
	public int[] MacheteProperties = new int[] {35, -4, 0, 0, 0};
	public int[] NailBatProperties = new int[] {28, -3, 0, 0, 0};
	public int[] ParingKnifeProperties = new int[] {12, -1, 0, 0, 0};
	public int[] PickAxeProperties = new int[] {40, -6, 0, 0, 0};
	public int[] PipeProperties = new int[] {20, -3, 0, 0, 0};
	public int[] ShovelProperties = new int[] {30, -4, 0, 0, 0};
	public int[] SledgeHammerProperties = new int[] {65, -9, 0, 0, 0};
	public int[] WoodHammerProperties = new int[] {26, -4, 0, 0, 0};

	// Survival mode guns
	public int[] AK74PropertiesSV = new int[] {18, 150, 30, 0, 130};
	public int[] AssaultPropertiesSV = new int[] {15, 150, 30, 0, 120};
	public int[] AssaultGPropertiesSV = new int[] {22, 180, 30, 0, 110};
	public int[] CrossBowPropertiesSV = new int[] {60, 20, 1, 0, 1200};
	public int[] FamasPropertiesSV = new int[] {16, 125, 25, 0, 100};
	public int[] HandgunPropertiesSV = new int[] {10, 60, 12, 1, 400};
	public int[] HandgunGPropertiesSV = new int[] {18, 80, 15, 0, 300};
	public int[] HandgunP22PropertiesSV = new int[] {8, 80, 10, 0, 300};
	public int[] M249PropertiesSV = new int[] {14, 300, 100, 0, 90};
	public int[] MusketoonLPropertiesSV = new int[] {70, 20, 1, 0, 2000};
	public int[] MusketoonSPropertiesSV = new int[] {55, 20, 1, 0, 1800};
	public int[] RevolverPropertiesSV = new int[] {25, 36, 6, 0, 700};
	public int[] RevolverGPropertiesSV = new int[] {40, 48, 6, 0, 600};
	public int[] ShotgunPropertiesSV = new int[] {40, 32, 8, 0, 900};
	public int[] ShotgunGPropertiesSV = new int[] {50, 56, 8, 0, 500};
	public int[] ShotgunM4PropertiesSV = new int[] {35, 42, 7, 0, 600};
	public int[] SniperPropertiesSV = new int[] {80, 25, 5, 0, 1500};
	public int[] SniperGPropertiesSV = new int[] {120, 30, 5, 0, 1200};
	public int[] SubMachinegunGPropertiesSV = new int[] {14, 200, 40, 0, 70};
	public int[] UziPropertiesSV = new int[] {9, 160, 32, 0, 80};

	// Survival mode melee weapons
	public int[] AxePropertiesSV = new int[] {45, -6, 0, 0, 0};
	public int[] BatPropertiesSV = new int[] {20, -3, 0, 1, 0};
	public int[] BroadSwordPropertiesSV = new int[] {55, -7, 0, 0, 0};
	public int[] ButchersPropertiesSV = new int[] {30, -3, 0, 0, 0};
	public int[] ChainSawPropertiesSV = new int[] {60, -8, 0, 0, 0};
	public int[] CrowBarPropertiesSV = new int[] {25, -3, 0, 0, 0};
	public int[] GolfClubPropertiesSV = new int[] {22, -3, 0, 0, 0};
	public int[] KatanaPropertiesSV = new int[] {50, -5, 0, 0, 0};
	public int[] M9KnifePropertiesSV = new int[] {18, -2, 0, 0, 0};
	public int[] MachetePropertiesSV = new int[] {35, -4, 0, 0, 0};
	public int[] NailBatPropertiesSV = new int[] {28, -3, 0, 0, 0};
	public int[] ParingKnifePropertiesSV = new int[] {12, -1, 0, 0, 0};
	public int[] PickAxePropertiesSV = new int[] {40, -6, 0, 0, 0};
	public int[] PipePropertiesSV = new int[] {20, -3, 0, 0, 0};
	public int[] ShovelPropertiesSV = new int[] {30, -4, 0, 0, 0};
	public int[] SledgeHammerPropertiesSV = new int[] {65, -9, 0, 0, 0};
	public int[] WoodHammerPropertiesSV = new int[] {26, -4, 0, 0, 0};

	private const string NoStageItems = "N_N_N_N_N_N_N_N";

	// One play comes back every 30 minutes.
	private const long PlayRefillSeconds = 1800;
	private const string RefillTimeKey = "PlayerCanPlay_RefillTime";

	// Start of the current refill interval, in DateTime ticks.
	private long playRefillTime;

	// PlayerDyNow of the last frame, so the survival death panel comes up once per death.
	private bool prePlayerDyNow;

	// Saved values replace the starting values above; a first run keeps those.
	void Awake () {
		Z_Money = PlayerPrefs.GetInt("Z_Money", Z_Money);
		Z_Total_Exp = PlayerPrefs.GetInt("Z_Total_Exp", Z_Total_Exp);
		Z_Level = PlayerPrefs.GetInt("Z_Level", Z_Level);
		Z_Exp = PlayerPrefs.GetInt("Z_Exp", Z_Exp);
		PlayerCanPlay_Current = PlayerPrefs.GetInt("PlayerCanPlay_Current", PlayerCanPlay_Current);
		StageUnlockLevel = PlayerPrefs.GetInt("StageUnlockLevel", StageUnlockLevel);
		CinemaPlayLevel = PlayerPrefs.GetInt("CinemaPlayLevel", CinemaPlayLevel);
		WeaponReleaseLevelCode = PlayerPrefs.GetInt("WeaponReleaseLevelCode", WeaponReleaseLevelCode);

		PlayerHealthMax = PlayerPrefs.GetFloat("PlayerHealthMax", PlayerHealthMax);
		PlayerHealthMaxSV = PlayerPrefs.GetFloat("PlayerHealthMaxSV", PlayerHealthMaxSV);
		PlayerPlayMaxTime = PlayerPrefs.GetFloat("PlayerPlayMaxTime", PlayerPlayMaxTime);
		PlayerPlayMaxTimeSV = PlayerPrefs.GetFloat("PlayerPlayMaxTimeSV", PlayerPlayMaxTimeSV);
		PlayerCutDamageRate = PlayerPrefs.GetFloat("PlayerCutDamageRate", PlayerCutDamageRate);
		PlayerCutDamageRateSV = PlayerPrefs.GetFloat("PlayerCutDamageRateSV", PlayerCutDamageRateSV);

		ShowAdvertisment = LoadBool("ShowAdvertisment", ShowAdvertisment);
		Config_CameraInvert = LoadBool("Config_CameraInvert", Config_CameraInvert);
		hideIntroMessage = LoadBool("hideIntroMessage", hideIntroMessage);

		// A first run starts the refill interval now.
		playRefillTime = long.Parse(PlayerPrefs.GetString(RefillTimeKey, System.DateTime.Now.Ticks.ToString()));

		WeaponData(false);

		ShowSaveLoadLine(false);
	}

	void Update () {
		if (canDecreaseTimer) {
			PlayerPlayTimer -= Time.deltaTime;
		}

		// preReachToGoal is set again at each stage start, so the clear runs once per stage.
		if (preReachToGoal && reachToGoal) {
			preReachToGoal = false;
			StageClear();
		}

		// PlayerDyNow is cleared at the next stage start; a story death has no panel of its own.
		if (PlayerDyNow && !prePlayerDyNow && nowSurvivalMode) {
			GameObject.Find("Panel-DeadSV").transform.localPosition = Vector3.zero;
		}
		prePlayerDyNow = PlayerDyNow;
	}

	private void StageClear () {
		StagePreferenceScript stage = GameObject.Find("Level_Root_Object").GetComponent<StagePreferenceScript>();
		if (nowSurvivalMode) {
			stage.SetDataToGamePreferenceSV();
		} else {
			stage.SetDataToGamePreference();
		}

		PlayerPrefs.SetString(CurrentStage_StageCode, CurrentStage_ItemPickedCode + "|"
			+ CurrentStage_BestClearTime.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + "|"
			+ CurrentStage_ClearGrade.ToString());

		if (StageUnlockLevel < CurrentStageLevel) {
			StageUnlockLevel = CurrentStageLevel;
			// The story menu draws its mission buttons again against the new unlock level.
			GameObject.Find("RootPanel").GetComponent<gRootGUIPanelScript>().reloadAll();
		}

		canDecreaseTimer = false;

		GameObject resultPanel = GameObject.Find("Panel-Result");
		resultPanel.transform.localPosition = Vector3.zero;
		resultPanel.GetComponent<gPanelAnimationCountScript>().StartAnimationLabelText();
		resultPanel.GetComponent<gPanelGoldIconControlScript>().setGoldIconValue(CurrentStage_ClearGrade);

		// After the result panel, which reads the get_* values before they are cleared.
		KeepRunGains();

		saveAllDataWithoutStage();
	}

	// Adds what was gathered this run to the saved totals and clears the run counters.
	private void KeepRunGains () {
		Z_Total_Exp += get_Z_Exp;
		Z_Exp = Z_Total_Exp;

		Z_Level = GetComponent<LevelListScript>().getLevel(Z_Total_Exp);

		// Same total as the result panel: 1000 silver make one gold.
		Z_Money += get_Silver / 1000 + get_Gold;

		get_Z_Exp = 0;
		get_Silver = 0;
		get_Gold = 0;
	}

	/// <summary>
	/// Reads the record of a stage, "ITEMCODE|BESTTIME|GRADE" under the stage code. A stage with no
	/// record has no items picked, a best time that any clear beats, and grade 0.
	/// </summary>
	public void loadStageStatus (string stageCode) {
		string[] record = PlayerPrefs.GetString(stageCode, NoStageItems + "|" + float.MaxValue.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + "|0").Split('|');
		CurrentStage_ItemPickedCode = record[0];
		CurrentStage_BestClearTime = float.Parse(record[1], System.Globalization.CultureInfo.InvariantCulture);
		CurrentStage_ClearGrade = int.Parse(record[2]);
	}

	/// <summary>
	/// Saves every player-wide value; the stage records are written only on a stage clear.
	/// </summary>
	public void saveAllDataWithoutStage () {
		PlayerPrefs.SetInt("Z_Money", Z_Money);
		PlayerPrefs.SetInt("Z_Total_Exp", Z_Total_Exp);
		PlayerPrefs.SetInt("Z_Level", Z_Level);
		PlayerPrefs.SetInt("Z_Exp", Z_Exp);
		PlayerPrefs.SetInt("PlayerCanPlay_Current", PlayerCanPlay_Current);
		PlayerPrefs.SetString(RefillTimeKey, playRefillTime.ToString());
		PlayerPrefs.SetInt("StageUnlockLevel", StageUnlockLevel);
		PlayerPrefs.SetInt("CinemaPlayLevel", CinemaPlayLevel);
		PlayerPrefs.SetInt("WeaponReleaseLevelCode", WeaponReleaseLevelCode);

		PlayerPrefs.SetFloat("PlayerHealthMax", PlayerHealthMax);
		PlayerPrefs.SetFloat("PlayerHealthMaxSV", PlayerHealthMaxSV);
		PlayerPrefs.SetFloat("PlayerPlayMaxTime", PlayerPlayMaxTime);
		PlayerPrefs.SetFloat("PlayerPlayMaxTimeSV", PlayerPlayMaxTimeSV);
		PlayerPrefs.SetFloat("PlayerCutDamageRate", PlayerCutDamageRate);
		PlayerPrefs.SetFloat("PlayerCutDamageRateSV", PlayerCutDamageRateSV);

		PlayerPrefs.SetInt("ShowAdvertisment", ShowAdvertisment ? 1 : 0);
		PlayerPrefs.SetInt("Config_CameraInvert", Config_CameraInvert ? 1 : 0);
		PlayerPrefs.SetInt("hideIntroMessage", hideIntroMessage ? 1 : 0);

		WeaponData(true);

		PlayerPrefs.Save();

		ShowSaveLoadLine(true);
	}

	/// <summary>
	/// Quit from the pause menu: the stage is dropped without a record, the run's gains are kept,
	/// and the objects the additive "Player" and stage scenes brought are removed.
	/// </summary>
	public void clearStage () {
		canDecreaseTimer = false;
		reachToGoal = false;
		preReachToGoal = false;
		PlayerAttackTarget = null;
		PlayerAttackOn = false;
		CurrentStage_StageCode = string.Empty;

		KeepRunGains();

		Destroy(GameObject.Find("Level_Root_Object"));
		Destroy(GameObject.Find("CameraRoot"));
		Destroy(GameObject.Find("Jeff_Prefab"));
		Destroy(HUDRoot);

		// The stage load turned the music off.
		GetComponent<GlobalAudioListenerScript>().GlobalAudioOn();

		saveAllDataWithoutStage();
	}

	/// <summary>
	/// Gives back one play per refill interval since the interval started, up to the maximum.
	/// Returns minus the ticks left until the next play, or 0 when full or unlimited.
	/// </summary>
	public long checkPlayerCanPlayNumber () {
		long now = System.DateTime.Now.Ticks;
		long interval = PlayRefillSeconds * System.TimeSpan.TicksPerSecond;

		// Above 99 means unlimited plays.
		if (PlayerCanPlay_Current > 99 || PlayerCanPlay_Max > 99) {
			return 0;
		}

		// While full no time is counted; the interval starts again from now.
		if (PlayerCanPlay_Current >= PlayerCanPlay_Max) {
			playRefillTime = now;
			return 0;
		}

		long refills = (now - playRefillTime) / interval;
		if (refills > 0) {
			if (refills >= PlayerCanPlay_Max - PlayerCanPlay_Current) {
				PlayerCanPlay_Current = PlayerCanPlay_Max;
			} else {
				PlayerCanPlay_Current += (int) refills;
			}
			playRefillTime += refills * interval;
			if (PlayerCanPlay_Current >= PlayerCanPlay_Max) {
				playRefillTime = now;
			}
			saveAllDataWithoutStage();
		}

		return PlayerCanPlay_Current >= PlayerCanPlay_Max ? 0 : -(interval - (now - playRefillTime));
	}

	/// <summary>
	/// Gives the weapons released by stage progress (the ones no shop button sells) to the player,
	/// for every release level up to WeaponReleaseLevelCode.
	/// </summary>
	public void ReloadWeaponDataFromWeaponCode () {
		ReleaseWeapon(1, AxeProperties);
		ReleaseWeapon(2, ShovelProperties);
		ReleaseWeapon(3, AK74PropertiesSV);
		ReleaseWeapon(3, RevolverGPropertiesSV);

		saveAllDataWithoutStage();
	}

	private void ReleaseWeapon (int releaseLevel, int[] weapon) {
		if (releaseLevel <= WeaponReleaseLevelCode) {
			weapon[3] = 1;
		}
	}

	/// <summary>
	/// Survival map change: the next level's StagePreferenceScript places the camera at the
	/// connection named uniqueName.
	/// </summary>
	public void loadSurvivalLevel (string levelName, string uniqueName) {
		TargetUniqueName = uniqueName;
		saveAllDataWithoutStage();

		Destroy(GameObject.Find("Level_Root_Object"));

		Application.LoadLevelAdditiveAsync(levelName);
	}

	public void HideAdvertisementBar () {
		GameObject.Find("AdMob_GameObject").GetComponent<CustomAdvertisementMangerScript>().HideAdvertisementObject();
	}

	// Loads (save false) or saves (save true) all 67 weapon arrays, each under its field name.
	private void WeaponData (bool save) {
		WeaponEntry(save, "AssaultProperties", AssaultProperties);
		WeaponEntry(save, "CrossBowProperties", CrossBowProperties);
		WeaponEntry(save, "FamasProperties", FamasProperties);
		WeaponEntry(save, "HandgunProperties", HandgunProperties);
		WeaponEntry(save, "HandgunP22Properties", HandgunP22Properties);
		WeaponEntry(save, "M249Properties", M249Properties);
		WeaponEntry(save, "MusketoonLProperties", MusketoonLProperties);
		WeaponEntry(save, "MusketoonSProperties", MusketoonSProperties);
		WeaponEntry(save, "RevolverProperties", RevolverProperties);
		WeaponEntry(save, "ShotgunProperties", ShotgunProperties);
		WeaponEntry(save, "ShotgunM4Properties", ShotgunM4Properties);
		WeaponEntry(save, "SniperProperties", SniperProperties);
		WeaponEntry(save, "UziProperties", UziProperties);

		WeaponEntry(save, "AxeProperties", AxeProperties);
		WeaponEntry(save, "BatProperties", BatProperties);
		WeaponEntry(save, "BroadSwordProperties", BroadSwordProperties);
		WeaponEntry(save, "ButchersProperties", ButchersProperties);
		WeaponEntry(save, "ChainSawProperties", ChainSawProperties);
		WeaponEntry(save, "CrowBarProperties", CrowBarProperties);
		WeaponEntry(save, "GolfClubProperties", GolfClubProperties);
		WeaponEntry(save, "KatanaProperties", KatanaProperties);
		WeaponEntry(save, "M9KnifeProperties", M9KnifeProperties);
		WeaponEntry(save, "MacheteProperties", MacheteProperties);
		WeaponEntry(save, "NailBatProperties", NailBatProperties);
		WeaponEntry(save, "ParingKnifeProperties", ParingKnifeProperties);
		WeaponEntry(save, "PickAxeProperties", PickAxeProperties);
		WeaponEntry(save, "PipeProperties", PipeProperties);
		WeaponEntry(save, "ShovelProperties", ShovelProperties);
		WeaponEntry(save, "SledgeHammerProperties", SledgeHammerProperties);
		WeaponEntry(save, "WoodHammerProperties", WoodHammerProperties);

		WeaponEntry(save, "AK74PropertiesSV", AK74PropertiesSV);
		WeaponEntry(save, "AssaultPropertiesSV", AssaultPropertiesSV);
		WeaponEntry(save, "AssaultGPropertiesSV", AssaultGPropertiesSV);
		WeaponEntry(save, "CrossBowPropertiesSV", CrossBowPropertiesSV);
		WeaponEntry(save, "FamasPropertiesSV", FamasPropertiesSV);
		WeaponEntry(save, "HandgunPropertiesSV", HandgunPropertiesSV);
		WeaponEntry(save, "HandgunGPropertiesSV", HandgunGPropertiesSV);
		WeaponEntry(save, "HandgunP22PropertiesSV", HandgunP22PropertiesSV);
		WeaponEntry(save, "M249PropertiesSV", M249PropertiesSV);
		WeaponEntry(save, "MusketoonLPropertiesSV", MusketoonLPropertiesSV);
		WeaponEntry(save, "MusketoonSPropertiesSV", MusketoonSPropertiesSV);
		WeaponEntry(save, "RevolverPropertiesSV", RevolverPropertiesSV);
		WeaponEntry(save, "RevolverGPropertiesSV", RevolverGPropertiesSV);
		WeaponEntry(save, "ShotgunPropertiesSV", ShotgunPropertiesSV);
		WeaponEntry(save, "ShotgunGPropertiesSV", ShotgunGPropertiesSV);
		WeaponEntry(save, "ShotgunM4PropertiesSV", ShotgunM4PropertiesSV);
		WeaponEntry(save, "SniperPropertiesSV", SniperPropertiesSV);
		WeaponEntry(save, "SniperGPropertiesSV", SniperGPropertiesSV);
		WeaponEntry(save, "SubMachinegunGPropertiesSV", SubMachinegunGPropertiesSV);
		WeaponEntry(save, "UziPropertiesSV", UziPropertiesSV);

		WeaponEntry(save, "AxePropertiesSV", AxePropertiesSV);
		WeaponEntry(save, "BatPropertiesSV", BatPropertiesSV);
		WeaponEntry(save, "BroadSwordPropertiesSV", BroadSwordPropertiesSV);
		WeaponEntry(save, "ButchersPropertiesSV", ButchersPropertiesSV);
		WeaponEntry(save, "ChainSawPropertiesSV", ChainSawPropertiesSV);
		WeaponEntry(save, "CrowBarPropertiesSV", CrowBarPropertiesSV);
		WeaponEntry(save, "GolfClubPropertiesSV", GolfClubPropertiesSV);
		WeaponEntry(save, "KatanaPropertiesSV", KatanaPropertiesSV);
		WeaponEntry(save, "M9KnifePropertiesSV", M9KnifePropertiesSV);
		WeaponEntry(save, "MachetePropertiesSV", MachetePropertiesSV);
		WeaponEntry(save, "NailBatPropertiesSV", NailBatPropertiesSV);
		WeaponEntry(save, "ParingKnifePropertiesSV", ParingKnifePropertiesSV);
		WeaponEntry(save, "PickAxePropertiesSV", PickAxePropertiesSV);
		WeaponEntry(save, "PipePropertiesSV", PipePropertiesSV);
		WeaponEntry(save, "ShovelPropertiesSV", ShovelPropertiesSV);
		WeaponEntry(save, "SledgeHammerPropertiesSV", SledgeHammerPropertiesSV);
		WeaponEntry(save, "WoodHammerPropertiesSV", WoodHammerPropertiesSV);
	}

	// Stored as the ints joined by "_". Loading copies into the existing array, so the field keeps
	// its reference; a first run keeps the starting values.
	private void WeaponEntry (bool save, string key, int[] values) {
		if (save) {
			string line = string.Empty;
			for (int i = 0; i < values.Length; i++) {
				if (i > 0) {
					line += "_";
				}
				line += values[i].ToString();
			}
			PlayerPrefs.SetString(key, line);
			return;
		}

		if (!PlayerPrefs.HasKey(key)) {
			return;
		}

		string[] parts = PlayerPrefs.GetString(key).Split('_');
		for (int i = 0; i < values.Length; i++) {
			values[i] = int.Parse(parts[i]);
		}
	}

	private bool LoadBool (string key, bool defaultValue) {
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
	}

	// Debug overlay: a short summary of what was saved or loaded, if the overlay is in the scene.
	private void ShowSaveLoadLine (bool saveMode) {
		GameObject debugView = GameObject.Find("DebugSaveLoadView");
		if (debugView == null) {
			return;
		}

		string line = "GOLD:" + Z_Money
			+ "|PLAY:" + PlayerCanPlay_Current + "/" + PlayerCanPlay_Max
			+ "|UNLOCK:" + StageUnlockLevel
			+ "|EXP:" + Z_Total_Exp
			+ "|LV:" + Z_Level;

		debugView.GetComponent<ViewSaveAndLoadDataLine>().StartViewLine(line, saveMode);
		debugView.GetComponent<gDebugSaveLoadCheckScript>().runDebugView();
	}
}
