// The host's part: builds in code the objects that the game's scene files would hold (the scene
// files and the art are not here), with the game's real scripts on them and their inspector links set.
using System;
using UnityEngine;

/// <summary>
/// Builds each scene in code under a name the host can load. Register has to run before any load,
/// and every builder creates its objects and links them to one another directly.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Game.Start loads this one first, and it holds only the preloader.
		Host.RegisterScene("Boot", Boot);
		Host.RegisterScene("Main", MainMenu);
		Host.RegisterScene("Player", Player);
		// The story stages differ only in stage code and weapon release number: 1, 2 and 3.
		Host.RegisterScene("st01_day", () => Stage("M1-1", 1));
		Host.RegisterScene("st01_night", () => Stage("M1-2", 2));
		Host.RegisterScene("st02_day", () => Stage("M2-1", 3));
		// The two survival maps point at each other: gate A on sv01 leads to sv02's gate B, and
		// gate B leads back to sv01's gate A.
		Host.RegisterScene("sv01", () => Survival("SV-1", "A", "sv02", "B", new Vector3(0, 1, 20)));
		Host.RegisterScene("sv02", () => Survival("SV-2", "B", "sv01", "A", new Vector3(10, 1, 0)));
		// Both cut-scene names use the same builder.
		Host.RegisterScene("cinema_intro", Cinema);
		Host.RegisterScene("cinema01", Cinema);
		Host.RegisterScene("DemoCombat", DemoCombat);
		Host.RegisterScene("DemoInventory", DemoInventory);
		Host.RegisterScene("DemoEquip", DemoEquip);
	}

	// ---- building blocks ----

	static GameObject Obj(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before localPosition, so x, y and z are relative to the parent; for a
		// root object they are world coordinates.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static T Add<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		// The setter runs right after AddComponent and before Add returns, so captured loop
		// variables still hold their current values. A null setter leaves the component with its
		// defaults.
		if (set != null) set(c);
		return c;
	}

	/// <summary>A panel that starts off screen, as gInitPositionScript puts every panel but the start menu.</summary>
	static GameObject Panel(string name, GameObject parent, bool startMenu = false)
	{
		GameObject go = Obj(name, parent);
		Add<UIPanel>(go);
		// StartMenu is true only when the caller asks for it, which MainMenu does for Panel-Start
		// alone.
		Add<gInitPositionScript>(go, s => s.StartMenu = startMenu);
		return go;
	}

	static GameObject Label(string name, GameObject parent, string text = "", float y = 0)
	{
		GameObject go = Obj(name, parent, 0, y);
		// The text is set as soon as the label is created; y shifts the label down or up inside
		// its parent.
		Add<UILabel>(go, l => l.text = text);
		return go;
	}

	static GameObject Button<T>(string name, GameObject parent, Action<T> set) where T : Component
	{
		GameObject go = Obj(name, parent);
		// Just an object carrying the button script; with a null setter the script keeps its
		// defaults.
		Add(go, set);
		return go;
	}

	static Animation Anim(GameObject go, params string[] clips)
	{
		// Clips are not started automatically; each one added here lasts half a second and is
		// stored under its own name.
		Animation a = Add<Animation>(go, x => x.playAutomatically = false);
		foreach (string c in clips) a.AddClip(new AnimationClip(c, 0.5f), c);
		return a;
	}

	static AnimationClip Clip(string name, float length, WrapMode wrap, params object[] events)
	{
		AnimationClip clip = new AnimationClip(name, length) { wrapMode = wrap };
		// The events come in pairs of time and call. Calling Clip(..., 1f,
		// "ShowCinemaMessage:Hello") adds an event at 1 s that calls ShowCinemaMessage with
		// "Hello". A call with no colon gets "" as its argument, text after a second colon is
		// dropped, and an odd-length list throws on events[i + 1].
		for (int i = 0; i < events.Length; i += 2)
		{
			string[] call = ((string)events[i + 1]).Split(':');
			// Convert.ToSingle lets times be written as float or int literals.
			clip.AddEvent(new AnimationEvent { time = Convert.ToSingle(events[i]), functionName = call[0], stringParameter = call.Length > 1 ? call[1] : "" });
		}
		return clip;
	}

	static GameObject Trigger(string name, GameObject parent, float x, float z, float size = 1.5f)
	{
		GameObject go = Obj(name, parent, x, 1, z);
		// Every trigger sits at height 1, is 2 units tall and has a square base of the given size,
		// 1.5 unless stated.
		Add<Collider>(go, c => { c.isTrigger = true; c.size = new Vector3(size, 2, size); });
		return go;
	}

	static GameObject Zombie(string name, GameObject parent, float x, float z)
	{
		GameObject go = Obj(name, parent, x, 1, z);
		Add<CharacterController>(go);
		// Every zombie starts with 30 health.
		Add<EnemyScript>(go, e => e.Health = 30);
		foreach (string bone in new[] { "Hips", "Berry", "chest", "Head" }) Obj(bone, go, 0, 0.2f, 0);
		return go;
	}

	// ---- scenes ----

	static void Boot()
	{
		Add<PreloadScript>(Obj("Preloader", null));
	}

	static GameObject WeaponPrefab(string name, GameObject muzzle)
	{
		GameObject go = Obj(name, null);
		Add<AudioSource>(go, a => a.playOnAwake = false);
		Add<WeaponPropertyScript>(go, w =>
		{
			// Crossbow is the only weapon that is an arrow weapon rather than a muzzled one; for
			// it MuzzleEffectObjects holds whatever was passed as muzzle, the arrow object in
			// MainMenu.
			w.isMuzzled = name != "Crossbow";
			w.isArrow = name == "Crossbow";
			w.MuzzleEffectObjects = new[] { muzzle };
			w.MuzzleEffectSounds = new[] { new AudioClip(name + "-shot") };
			w.MuzzlePosition = new Vector3(0, 0, 0.5f);
			w.EquipPosition = new Vector3(0.1f, 0, -0.2f);
			w.EquipRotation = new Vector3(0, -90, 90);
		});
		// The prefab that MakePrefab returns is the value callers store.
		return Host.MakePrefab(go);
	}

	/// <summary>The menu scene: the preference object, the weapon manager and prefabs, and the story and survival UI roots.</summary>
	static void MainMenu()
	{
		// One object holds the listener, the BGM source, the level table and the game preferences
		// that Program.Show reads by this name.
		GameObject pref = Obj("PlayerPreferenceObject", null);
		Add<AudioListener>(pref);
		AudioClip bgm = new AudioClip("BGM");
		Add<AudioSource>(pref, a => a.clip = bgm);
		// Experience table with 25 entries, 100 * (i + 1): entry 0 is 100, entry 9 is 1000 and
		// entry 24 is 2500.
		Add<LevelListScript>(pref, l => { l.ExpValue = new int[25]; for (int i = 0; i < 25; i++) l.ExpValue[i] = 100 * (i + 1); });
		// The same BGM clip goes to both the audio source and the global listener script.
		Add<GlobalAudioListenerScript>(pref, g => g.BGMSound = bgm);
		Add<GamePreferenceScript>(pref);

		GameObject ad = Obj("AdMob_GameObject", null);
		GameObject banner = Obj("AdBanner", ad);
		Add<CustomAdvertisementMangerScript>(ad, c => c.BannerObject = banner);

		GameObject muzzle = Host.MakePrefab(Obj("MuzzleFlash", null));
		GameObject arrow = Obj("Arrow", null);
		Add<ArrowControlScript>(arrow);
		Host.MakePrefab(arrow);
		// Array order matters: Pages pairs guns[i] with gunCodes[i] (Handgun, Shotgun, CrossBow,
		// Assault), and ShopPages uses guns[1..3] and melee[1].
		GameObject[] guns = {
			WeaponPrefab("Handgun_P226", muzzle), WeaponPrefab("Shotgun_M870", muzzle),
			WeaponPrefab("Crossbow", arrow), WeaponPrefab("M16", muzzle) };
		GameObject[] melee = { WeaponPrefab("Bat", muzzle), WeaponPrefab("FiremansAxe", muzzle), WeaponPrefab("Katana", muzzle) };
		// The weapon manager starts out holding the first gun and the first melee weapon.
		Add<WeaponManager>(Obj("WeaponObjectsManager", null), m => { m.MainWeapon = guns[0]; m.SecondWeapon = melee[0]; });

		GameObject log = Obj("DebugSaveLoadView", null);
		Add<GUIText>(log);
		Anim(log, "DebugAnimationSaveLoad");
		Add<ViewSaveAndLoadDataLine>(log);
		Add<gDebugSaveLoadCheckScript>(log);
		GameObject stageSelect = Obj("DebugStageSelect", null);
		Add<GUIText>(stageSelect);
		Add<ForceStageSelect>(stageSelect);
		GameObject misc = Obj("EventsManager", null);
		Add<EventsManager>(misc);
		Add<CustomDebugScript>(misc);
		Add<CustomStoreKitManagerScript>(misc);
		Add<CustomStoreKitEventListenerScript>(misc);

		GameObject uiRoot = Obj("UI Root", null);
		Add<UIRoot>(uiRoot);
		Add<UIRootScale>(uiRoot);
		GameObject guiCamera = Obj("Camera-GUI", uiRoot);
		Add<Camera>(guiCamera);
		Add<CameraFadeScript>(guiCamera);

		// Both UI roots are built by Root and hang under the GUI camera; the survival root starts
		// inactive.
		GameObject story = Root("RootPanel", guiCamera, false, guiCamera, guns, melee);
		GameObject survival = Root("RootPanelSV", guiCamera, true, guiCamera, guns, melee);
		survival.SetActive(false);
		// Found by name, so it relies on Root naming its menu "Panel-MenuRoot".
		GameObject storyMenu = story.transform.Find("Panel-MenuRoot").gameObject;

		// Title and start menu, story root only.
		GameObject start = Panel("Panel-Start", story, true);
		// Starts at y -2000, which Program.Show counts as off screen.
		GameObject startMenu = Obj("Panel-StartMenu", start, 0, -2000);
		Add<StartPanelControlScript>(start, s => s.StartMenuPanel = startMenu);
		GameObject cont = Obj("Panel-Continue", start);
		Anim(cont, "MoveC2B");
		Label("Label-Continue", cont, "TOUCH TO CONTINUE");
		Button<ContinueButtonScript>("Button-Continue", cont, null);
		// The story button and the title's Play button below differ in their cinema settings: here
		// PlayCinema is false and CinemaLevel is int.MaxValue, while Play names "cinema_intro"
		// with level 1.
		Button<gButtonPlayWithCinemaScript>("Button-Story", startMenu, b => { b.MyParentPanel = start; b.NextPanel = storyMenu; b.PlayCinema = false; b.CinemaLevel = int.MaxValue; });
		// The survival button receives both roots and the survival menu, found by the same
		// "Panel-MenuRoot" name.
		Button<gButtonGoToSurvivalModeScript>("Button-Survival", startMenu, b => { b.SingleRootPanel = story; b.SurvivalRootPanel = survival; b.MenuRootPanelSV = survival.transform.Find("Panel-MenuRoot").gameObject; });
		Button<gButtonQuitApplicationScript>("Button-QuitApp", startMenu, null);
		// z -10 puts the title in front, so it counts as on screen from the start.
		GameObject title = Obj("Panel-Title", story, 0, 0, -10);
		Add<gPanelShakeTitleScript>(Label("Label-Title", title, "TITLE"));
		Button<gButtonPlayWithCinemaScript>("Button-Play", title, b => { b.MyParentPanel = title; b.NextPanel = start; b.CinemaSceneName = "cinema_intro"; b.CinemaLevel = 1; });
	}

	/// <summary>One UI root: the menu with its tabs, the mission ask and loadout, cautions, and the in-game panels.</summary>
	static GameObject Root(string name, GameObject parent, bool sv, GameObject guiCamera, GameObject[] guns, GameObject[] melee)
	{
		// The SV suffix is added to weapon codes, upgrade properties and one panel name, so the
		// survival root uses keys such as "HandgunSV" where the story root uses "Handgun".
		string SV = sv ? "SV" : "";
		GameObject root = Obj(name, parent);
		Add<gRootGUIPanelScript>(root);

		// The menu starts off screen at y -2000.
		GameObject menu = Obj("Panel-MenuRoot", root, 0, -2000);
		Add<UIPanel>(menu);
		Add<gPanelScaleFromSizeScript>(menu, s => s.LimitedMaxScale = true);
		GameObject back = Obj("Panel-Background", menu);
		// The four tab pages sit at z 200, behind the others; the menu script gets them all along
		// with the background.
		GameObject missions = Obj("Panel-Mission", menu, 0, 0, 200);
		GameObject upgrade = Obj("Panel-Upgrade", menu, 0, 0, 200);
		GameObject shop = Obj("Panel-Shop", menu, 0, 0, 200);
		GameObject config = Obj("Panel-Config", menu, 0, 0, 200);
		foreach (GameObject p in new[] { missions, upgrade, shop, config }) Add<UIPanel>(p);
		gPanelMenuRootScript menuRoot = Add<gPanelMenuRootScript>(menu, m => { m.MissionPanel = missions; m.UpgradePanel = upgrade; m.ShopPanel = shop; m.ConfigPanel = config; m.BackGroundPanel = back; });

		Add<gLabelUserGoldViewScript>(Label("Label-Gold", back, "0 GOLD", 300));
		Add<gLookPlayCountStatusScript>(Label("Label-Plays", back, "", 280));
		Add<gButtonExpCountAndViewScript>(Label("Label-Exp", back, "", 260));
		foreach (GameObject p in new[] { missions, upgrade, shop, config })
		{
			// Substring(6) removes "Panel-", so "Panel-Mission" becomes the button "Tab-Mission".
			Button<gButtonMenuTabScript>("Tab-" + p.name.Substring(6), back, t => { t.MyParentPanel = p; t.MenuParentPanel = menu; });
		}

		GameObject ask = Panel("Panel-Ask", root);
		GameObject select = Panel("Panel-WeaponSelect", root);
		GameObject yes = Obj("Button-AskYes", ask);
		Add<gButtonAskYesScript>(yes, y => { y.MyParentName = ask; y.MissionParentName = menu; y.MyTopRootParentName = select; y.WeaponSelectPanelName = select; y.GUICamera = guiCamera; });
		GameObject cancel = Button<gButtonAskCancelScript>("Button-AskCancel", ask, c => c.MyParentPanel = ask);
		GameObject preview = Obj("Texture-Preview", ask);
		Add<UITexture>(preview);
		// The comment and play-count labels are created inside the setter, so they come into being
		// when the ask script is added.
		Add<gPanelAskScript>(ask, a => { a.TextureObject = preview; a.TextObject = Label("Label-AskComment", ask); a.YesButtonObject = yes; a.CancelButtonObject = cancel; a.PlayCanNumberLabelObject = Label("Label-AskPlays", ask); });

		// Mission pages: the story has two days, survival one map.
		GameObject day1 = Obj("Panel-Day1", missions), day2 = Obj("Panel-Day2", missions, 0, 0, 300);
		// The story's day 1 has two missions (level 101 leading to 102, and 102 leading to 103,
		// the second with a cut-scene); survival has one, at level 0 with "cinema01".
		GameObject[] m1 = sv
			? new[] { Mission("Button-Mission-1", day1, "sv01", "Survive and find the gate.", 0, 0, "cinema01", missions, ask) }
			: new[] { Mission("Button-Mission-1", day1, "st01_day", "Day 1: reach the gate.", 101, 102, null, missions, ask),
				Mission("Button-Mission-2", day1, "st01_night", "Night 1: the dark street.", 102, 103, "cinema01", missions, ask) };
		// Survival gets no day-2 buttons, but the day-2 page and its switch buttons are still
		// built.
		GameObject[] m2 = sv ? new GameObject[0] : new[] { Mission("Button-Mission-3", day2, "st02_day", "Day 2: the market.", 103, 104, null, missions, ask) };
		Add<gPanelEachDayButtonControlScript>(day1, d => d.DayButtons = m1);
		Add<gPanelEachDayButtonControlScript>(day2, d => d.DayButtons = m2);
		Add<UIPanel>(day1);
		Add<UIPanel>(day2);
		Button<gButtonNextDayScript>("Button-NextDay", day1, b => { b.MyParentPanel = day1; b.TargetPanel = day2; });
		Button<gButtonNextDayScript>("Button-PrevDay", day2, b => { b.MyParentPanel = day2; b.TargetPanel = day1; });

		// Loadout: pages of owned weapons for the hand and the hip.
		GameObject gunList = Obj("Panel-GunList", select), meleeList = Obj("Panel-MeleeList", select);
		// Codes are paired with prefabs by index, so each list needs as many codes as prefabs:
		// four guns and three melee weapons.
		string[] gunCodes = { "Handgun", "Shotgun", "CrossBow", "Assault" }, meleeCodes = { "Bat", "Axe", "Katana" };
		// Only the gun list is marked as the gun part; both lists control equipment.
		Add<gPanelListControlScript>(gunList, l => { l.ControlWeaponEquipment = true; l.iAmGunPart = true; l.PanelList = Pages("Page-Gun-", gunList, gunCodes, SV, guns); });
		Add<gPanelListControlScript>(meleeList, l => { l.ControlWeaponEquipment = true; l.PanelList = Pages("Page-Melee-", meleeList, meleeCodes, SV, melee); });
		Button<gButtonSendNextPageScript>("Button-GunNext", select, b => b.MyParentPanel = gunList);
		// Setting GoNextPage to false makes the previous-page button; the Next buttons keep the
		// default. The melee list has only a Next button.
		Button<gButtonSendNextPageScript>("Button-GunPrev", select, b => { b.MyParentPanel = gunList; b.GoNextPage = false; });
		Button<gButtonSendNextPageScript>("Button-MeleeNext", select, b => b.MyParentPanel = meleeList);
		Button<gButtonPlayGameScript>("Button-StartGame", select, b => { b.MyParentPanel = select; b.AskScriptButton = yes; });
		// No other panels are listed; the gun and melee lists are the panels selected first.
		Add<gPanelMissionRootControlScript>(missions, m => { m.DayPanelList = new[] { day1, day2 }; m.OtherPanelList = new GameObject[0]; m.SetFirstSelectPanels = new[] { gunList, meleeList }; });

		// Upgrades: weapon stats and player stats behind a yes/no question.
		GameObject types = Obj("Panel-UpgradeTypes", upgrade);
		// Both upgrade pages start behind at z 200; the type buttons and the back buttons switch
		// between them and the type page.
		GameObject upWeapon = Obj("Panel-UpgradeWeapon", upgrade, 0, 0, 200), upPlayer = Obj("Panel-UpgradePlayer", upgrade, 0, 0, 200);
		Button<gButtonSelectUpgradeTypeScript>("Button-UpgradeWeapons", types, b => { b.MyParentPanel = types; b.TargetPanel = upWeapon; });
		Button<gButtonSelectUpgradeTypeScript>("Button-UpgradePlayer", types, b => { b.MyParentPanel = types; b.TargetPanel = upPlayer; });
		Button<gButtonSelectUpgradeTypeScript>("Button-UpgradeBack", upWeapon, b => { b.MyParentPanel = upWeapon; b.TargetPanel = types; });
		Button<gButtonSelectUpgradeTypeScript>("Button-UpgradePlayerBack", upPlayer, b => { b.MyParentPanel = upPlayer; b.TargetPanel = types; });
		// The yes/no question starts off screen at y -2000.
		GameObject upAsk = Obj("Panel-UpgradeAsk", upgrade, 0, -2000);
		Add<gPanelUpgradeRootControlScript>(upgrade, u => { u.AskPanel = upAsk; u.QuestionLabel = Label("Label-UpgradeQuestion", upAsk); });
		Button<gButtonUpgradePayAskScript>("Button-UpgradeYes", upAsk, b => { b.YesButton = true; b.UpgradeRootPanel = upgrade; });
		Button<gButtonUpgradePayAskScript>("Button-UpgradeNo", upAsk, b => b.UpgradeRootPanel = upgrade);
		// Arguments after the property are index, cost, step and max: for handgun damage each
		// purchase costs 100 and adds 2, up to a total of 40.
		Upgrade("Button-Upgrade-HandgunDamage", upWeapon, "Handgun" + SV, 0, 100, 2, 40, upgrade);
		Upgrade("Button-Upgrade-HandgunAmmo", upWeapon, "Handgun" + SV, 1, 100, 10, 200, upgrade);
		Upgrade("Button-Upgrade-BatStamina", upWeapon, "Bat" + SV, 1, 100, 1, 0, upgrade);
		Upgrade("Button-Upgrade-MaxHealth", upPlayer, "MaxHealth" + SV, 0, 200, 20, 300, upgrade);
		Upgrade("Button-Upgrade-Stamina", upPlayer, "Stamina" + SV, 0, 200, 30, 600, upgrade);
		Upgrade("Button-Upgrade-DamageCut", upPlayer, "DamageCut" + SV, 0, 300, 5, 60, upgrade);
		// PlayCount and Advert take no SV suffix, so both roots use the same property names for
		// them.
		Upgrade("Button-Upgrade-PlayCount", upPlayer, "PlayCount", 0, 50, 1, 0, upgrade);
		Upgrade("Button-Upgrade-Advert", upPlayer, "Advert", 0, 500, 1, 0, upgrade);
		Add<gPanelJeffUpgradeControlListScript>(upPlayer, j => { j.TimerLabel = Label("Label-StatTimer", upPlayer); j.HealthMaxLabel = Label("Label-StatHealth", upPlayer); j.DamageCutLabel = Label("Label-StatDamageCut", upPlayer); });

		// Shop: weapons to buy, plays and gold.
		GameObject shopTop = Obj("Panel-ShopTop", shop);
		// Only the plays page gets a UIPanel, and it serves both as the life-buying panel and as
		// the ad-removal panel.
		GameObject shopWeapons = Obj("Panel-ShopWeapons", shop, 0, 0, 200), shopPlays = Obj("Panel-ShopPlays", shop, 0, 0, 200), shopGold = Obj("Panel-ShopGold", shop, 0, 0, 200);
		Add<UIPanel>(shopPlays);
		Add<gPanelShopRootScript>(shop, s => { s.PanelList = new[] { shopWeapons, shopPlays, shopGold }; s.ShopTopPanel = shopTop; });
		Add<gPanelShopSelectScript>(shopTop, s => { s.GoldBuyPanel = shopGold; s.LifeBuyPanel = shopPlays; s.AdvRemovePanle = shopPlays; });
		Button<gButtonSelectUpgradeTypeScript>("Button-ShopWeapons", shopTop, b => { b.MyParentPanel = shopTop; b.TargetPanel = shopWeapons; });
		GameObject toPlays = Button<gButtonSelectUpgradeTypeScript>("Button-ShopPlays", shopTop, b => { b.MyParentPanel = shopTop; b.TargetPanel = shopPlays; });
		GameObject toGold = Button<gButtonSelectUpgradeTypeScript>("Button-ShopGold", shopTop, b => { b.MyParentPanel = shopTop; b.TargetPanel = shopGold; });
		GameObject shopList = Obj("Panel-ShopList", shopWeapons);
		GameObject[] buyButtons;
		// Codes, prefabs and costs line up by index: Shotgun 300, CrossBow 500, Assault 800 and
		// Axe 400 gold.
		GameObject[] shopPages = ShopPages(shopList, new[] { "Shotgun", "CrossBow", "Assault", "Axe" }, SV, new[] { guns[1], guns[2], guns[3], melee[1] }, new[] { 300, 500, 800, 400 }, out buyButtons);
		Add<gPanelListControlScript>(shopList, l => { l.UpgradeList = true; l.PanelList = shopPages; });
		// Unlock values line up with the pages: 1, 2, 3 and 1.
		Add<gPanelLevelUnLockWeaponListScript>(shopList, u => { u.WeaponUnlockPanelList = shopPages; u.WeaponUnlockIntList = new[] { 1, 2, 3, 1 }; });
		Add<gPanelRewritePanelActiveModeScript>(shopList, r => r.ReWriteButtonList = buyButtons);
		Button<gButtonSendNextPageScript>("Button-ShopNext", shopWeapons, b => b.MyParentPanel = shopList);
		Button<gButtonReloadWeaponListScript>("Button-ShopReload", shopWeapons, b => { b.Active = true; b.ReloadPanel = shopPages; });
		// Kept so the no-plays panel's purchase button can point at it.
		GameObject buyPlays = Button<gButtonPurchaseGamePlayScript>("Button-BuyPlays", shopPlays, null);
		Button<gButtonPurchaseGamePlayScript>("Button-BuyInfinity", shopPlays, b => b.Infinity = true);
		Button<gButtonPurchaseRemoveAdScript>("Button-RemoveAds", shopPlays, null);
		Button<gButtonRestoreInAppScript>("Button-Restore", shopPlays, null);
		GameObject buyGold = Obj("Button-BuyGold", shopGold);
		Add<gButtonAppPurchaseScript>(buyGold);
		// The show-purchase button points at its own object.
		Add<gButtonGoToShowPurchaseScript>(buyGold, b => { b.TargetShowPurchaseObject = buyGold; b.MyParentPanel = shop; b.RootMenuPanel = menu; });

		// Config: camera invert, save clearing and the debug grants.
		GameObject invert = Obj("Checkbox-CameraInvert", config);
		Add<UICheckbox>(invert);
		Add<gCheckBoxCameraInverseScript>(invert);
		Button<gButtonClearSaveDataScript>("Button-ClearSave", config, null);
		Button<gButtonClearAllPlayerPrefDataScript>("Button-ClearAllPrefs", config, null);
		Add<gLabelAdvancedSettingsScript>(Label("Label-Advanced", config, "ADVANCED"));
		Add<gLabelDebugViewLogScript>(Label("Label-DebugLog", config));
		Button<nguiTestScript_A>("Button-NguiTest", config, null);
		// Only the story root gets the debug buttons, one for each code from -1 to 50.
		if (!sv)
			foreach (int code in new[] { -1, 10, 20, 30, 40, 50 })
				Button<gDebugSuperScript>("Button-Debug" + code, config, d => d.Code = code);

		// Cautions: too little gold or the upper limit; no plays left.
		GameObject caution = Obj("Panel-CannotUpgrade" + SV, root, 0, 0, 200);
		Add<gPanelCannotUpgradeMessageScript>(caution, c => { c.PanelList = new[] { menu }; c.TextLabel = Label("Label-Caution", caution); });
		Button<gButtonUnderstandScript>("Button-Understand", caution, b => b.RootPanel = caution);
		// The no-plays panel starts off screen at y -2000.
		GameObject noPlays = Obj("Panel-GoToPlayCountPurchase", root, 0, -2000);
		Add<gPanelDecreasePlayCountShowStatusScript>(noPlays, p => { p.MyParentPanel = noPlays; p.RootMenuPanel = menu; });
		Label("Label-NoPlays", noPlays, "No plays left.");
		Button<gButtonWarpToPlayCountPurchaseScript>("Button-GoPurchase", noPlays, b => { b.goToPurchase = true; b.TargetPurchaseObject = buyPlays; b.ParentPanel = noPlays; });
		Button<gButtonWarpToPlayCountPurchaseScript>("Button-CancelPurchase", noPlays, b => b.ParentPanel = noPlays);
		// The two go-to-buy buttons differ only in the flag they set and in the shop button they
		// target: the plays tab or the gold tab.
		Button<gButtonGoToBuyScript>("Button-GoToBuyPlays", noPlays, b => { b.Life = true; b.RootPanel = root; b.MenuRootPanel = menu; b.ShopRootPanel = shop; b.TargetButton = toPlays; });
		Button<gButtonGoToBuyScript>("Button-GoToBuyGold", noPlays, b => { b.Money = true; b.RootPanel = root; b.MenuRootPanel = menu; b.ShopRootPanel = shop; b.TargetButton = toGold; });
		Button<gButtonWarpToMenuMissionScript>("Button-BackToMissions", upgrade, b => { b.MyParentPanel = upgrade; b.RootMenuPanel = menu; b.AskPlayCountPurchase = true; });

		// The in-game panels are added last, under the same root and menu.
		InGame(root, menu, sv);
		return root;
	}

	static GameObject Mission(string name, GameObject day, string scene, string comment, int level, int next, string cinema, GameObject missions, GameObject ask)
	{
		GameObject go = Obj(name, day);
		Add<UIImageButton>(go);
		Add<UISprite>(Obj("Background", go));
		Add<gButtonMissionSelectedScript>(go, m =>
		{
			m.StageSceneName = scene; m.StageComment = comment; m.StageLevel = level; m.NextStageLevel = next;
			// A null cinema turns the cut-scene off and leaves the scene name empty.
			m.PlayCinema = cinema != null; m.PlayCinemaSceneName = cinema ?? ""; m.MyParentPanel = missions; m.AskPanel = ask;
		});
		return go;
	}

	static GameObject[] Pages(string prefix, GameObject list, string[] codes, string sv, GameObject[] prefabs)
	{
		GameObject[] pages = new GameObject[codes.Length];
		for (int i = 0; i < codes.Length; i++)
		{
			// k is a per-iteration copy of i that the setter lambda uses.
			int k = i;
			pages[i] = Obj(prefix + codes[i], list);
			// The label shows the prefab's name, for example "Handgun_P226".
			Label("Label-" + codes[i], pages[i], prefabs[i].name);
			// Only page 0 is marked as the handgun page. The path is "Weapons/" plus the prefab
			// name, for example "Weapons/Handgun_P226".
			Add<gPanelStatusScript>(pages[i], s => { s.WeaponCode = codes[k] + sv; s.WeaponGameObject = prefabs[k]; s.WeaponPath = "Weapons/" + prefabs[k].name; s.HandgunWeapon = k == 0; });
		}
		return pages;
	}

	static GameObject[] ShopPages(GameObject list, string[] codes, string sv, GameObject[] prefabs, int[] costs, out GameObject[] buttons)
	{
		GameObject[] pages = new GameObject[codes.Length];
		buttons = new GameObject[codes.Length];
		for (int i = 0; i < codes.Length; i++)
		{
			int k = i;
			GameObject page = pages[i] = Obj("Page-Shop-" + codes[i], list);
			// Both the buy panel and the owned-stats panel start behind at z 300.
			GameObject buy = Obj("Panel-Buy-" + codes[i], page, 0, 0, 300), stats = Obj("Panel-Stats-" + codes[i], page, 0, 0, 300);
			// For example, "Shotgun_M870 300 GOLD".
			Label("Label-Buy-" + codes[i], buy, prefabs[i].name + " " + costs[i] + " GOLD");
			Label("Label-Stats-" + codes[i], stats, prefabs[i].name + " OWNED");
			// Each buy button is also stored in the out array, which the rewrite script in Root
			// receives.
			GameObject button = buttons[i] = Button<gButtonBuyWeaponScript>("Button-Buy-" + codes[i], buy, b => { b.GoToOriginalWeaponPanel = stats; b.MyParentPanel = buy; b.WeaponTypeRootPanel = page; b.WeaponCost = costs[k]; b.WeaponCode = codes[k] + sv; });
			Add<gPanelBuyWeaponStatusScript>(buy, b => b.ButtonObject = button);
			Add<gPanelStatusScript>(page, s => { s.WeaponCode = codes[k] + sv; s.BuyPanel = buy; s.WeaponGameObject = prefabs[k]; });
		}
		return pages;
	}

	static void Upgrade(string name, GameObject typeRoot, string property, int index, int cost, int step, int max, GameObject upgradeRoot)
	{
		GameObject go = Obj(name, typeRoot);
		Add<gButtonUpgradeGoToAskScript>(go, u =>
		{
			u.TargetProperty = property; u.TargetIntCode = index; u.UpgradeCost = cost; u.UpgradeValue = step;
			// Substring(7) removes "Button-", so "Button-Upgrade-MaxHealth" gets a child label
			// named "Label-Upgrade-MaxHealth".
			u.MaxTotalValue = max; u.TypeRoot = typeRoot; u.UpgradeRootPanel = upgradeRoot; u.ViewCurrentStatusLabel = Label("Label-" + name.Substring(7), go);
		});
	}

	/// <summary>The panels a stage shows: the HUD, weapon switch, pause, chat, cinema subtitles and the result.</summary>
	static void InGame(GameObject root, GameObject menu, bool sv)
	{
		// Built through Panel, so the game HUD starts where gInitPositionScript places non-start
		// panels.
		GameObject game = Panel("Panel-99-Game", root);
		GameObject left = Obj("Panel-TopLeft", game), center = Obj("Panel-TopCenter", game), right = Obj("Panel-TopRight", game);
		Add<gInitPositionTopLeftScript>(left);
		Add<gInitPositionTopCenterScript>(center);
		Add<gInitPositionTopRightScript>(right);
		// The field names, PanelTopRigth among them, are those of the root menu script.
		Add<gPanelInGameRootMenuScript>(game, g => { g.PanelTopLeft = left; g.PanelTopCenter = center; g.PanelTopRigth = right; });
		GameObject health = Obj("Slider-Health", left);
		Add<UISlider>(health);
		Add<gLookHealthParameterScript>(health);
		GameObject stamina = Obj("Slider-Stamina", left, 0, -20);
		Add<UISlider>(stamina);
		Add<gLookStaminaParameterScript>(stamina);
		Add<InGameParameterArriveScript>(stamina, p => p.ParentPanel = left);
		if (!sv)
		{
			// These bars divide by the story maxima; the sliders above know the survival ones.
			GameObject hpBar = Obj("Bar-Health", left, 0, -40), timeBar = Obj("Bar-Timer", left, 0, -60);
			Add<UIFilledSprite>(hpBar);
			Add<PlayerHealthViewScript>(hpBar);
			Add<UIFilledSprite>(timeBar);
			Add<PlayerPlayTimeViewScript>(timeBar);
		}
		Add<gLookBulletCountScript>(Label("Label-Ammo", center));
		Add<gLookBulletTotalScript>(Label("Label-AmmoTotal", center, "", -20));
		Add<gLookZGoldViewScript>(Label("Label-GoldHUD", center, "", -40));
		GameObject pause = Panel("Panel-Pause", root);
		Button<gButtonInGameMenuScript>("Button-Pause", right, b => b.PausePanelObject = pause);
		GameObject bottom = Obj("Panel-BottomRight", game);
		Add<gPanelButtomRightPositionScript>(bottom);
		Button<gButtonInGamePoseChangeScript>("Button-PoseDown", bottom, b => b.DownPose = true);
		Button<gButtonInGamePoseChangeScript>("Button-PoseUp", bottom, null);
		Add<gInitPositionBottomCenterScript>(Label("Label-Hint", game, "TAP A ZOMBIE TO ATTACK"));

		GameObject change = Obj("Panel-WeaponChange", game);
		Add<gPanelWeaponChangeRootScript>(change);
		// The gun-side switch sits in front at z -10 and the melee-side one behind at z 100; each
		// button sets a style code and points at the other panel.
		GameObject toMelee = Obj("Panel-WeaponChange-Gun", change, 0, 0, -10), toGun = Obj("Panel-WeaponChange-Melee", change, 0, 0, 100);
		Button<gButtonChangeWeaponScript>("Button-ToMelee", toMelee, b => { b.WeaponStyleCode = 1; b.MyParentObject = toMelee; b.TargetObject = toGun; });
		Button<gButtonChangeWeaponScript>("Button-ToGun", toGun, b => { b.WeaponStyleCode = 0; b.MyParentObject = toGun; b.TargetObject = toMelee; });

		if (sv)
		{
			GameObject exp = Obj("Slider-Exp", center, 0, -60);
			Add<UISlider>(exp);
			Add<AudioSource>(exp, a => a.playOnAwake = false);
			// The level-up and area-unlock labels reuse the debug save/load clip name for their
			// animations.
			GameObject levelUp = Label("Label-LevelUp", game, "LEVEL UP!", -200), unlock = Label("Label-RegionUnlock", game, "A NEW AREA IS OPEN", -220);
			Anim(levelUp, "DebugAnimationSaveLoad");
			Anim(unlock, "DebugAnimationSaveLoad");
			Add<gLookInGameExpCounterScript>(exp, e => { e.LevelObject = Label("Label-Level", center, "", -80); e.LevelUpMessage = levelUp; e.RegionUnLockMessage = unlock; e.LevelUpSound = new AudioClip("LevelUp"); });
			GameObject silver = Obj("Slider-Silver", center, 0, -100);
			Add<UISlider>(silver);
			Add<gLookSilverCoinGatheringScript>(silver, s => s.BookLabelObject = Label("Label-Silver", center, "", -120));
			// The gold label is given the silver slider as its previous object.
			Add<gLookGoldGatherScript>(Label("Label-GoldGather", center, "", -140), g => g.PreGoldObject = silver);
			// The tutorial pages hang under the menu, not under the game panel.
			GameObject tutorial = Obj("Panel-Tutorial", menu);
			GameObject[] images = { Label("Image-Tutorial-1", tutorial, "Survive."), Label("Image-Tutorial-2", tutorial, "Gather silver."), Label("Image-Tutorial-3", tutorial, "Level up to open areas.") };
			Add<gPanelSurvivalTutorialShowScript>(tutorial, t => t.ImageList = images);
			Button<gButtonSurvivalGoNextImageScript>("Button-TutorialNext", tutorial, b => b.TutorialRootPanel = tutorial);
			GameObject dead = Panel("Panel-DeadSV", root);
			Label("Label-DeadSV", dead, "YOU ARE DEAD. 100 GOLD TO CONTINUE");
			// GoldValue matches the 100 gold named in the label.
			Button<gButtonDeadSurvivalGetItemsScript>("Button-DeadContinue", dead, b => { b.GoldValue = 100; b.MyParentPanel = dead; b.RootMenuPanel = menu; });
		}

		Button<gButtonBackToGameScript>("Button-Resume", pause, b => b.MyParentPanel = pause);
		Button<gButtonQuitInGameScript>("Button-QuitStage", pause, b => { b.MyParentPanel = pause; b.RootPanelGameObject = root; b.RootMenuPanel = menu; });
		Add<gPanelPauseMenuRootScript>(pause, p => p.TargetInGamePanel = game);

		GameObject chat = Obj("Panel-CharacterChat", game);
		Anim(chat, "ChatWindowArrive", "ChatWindowHide");
		Add<gPanelChatControlScript>(chat, c => c.TextLineView = Label("Label-Chat", chat));
		Button<gButtonSendNextSentenceScript>("Button-NextSentence", chat, b => b.TargetChatPanel = chat);

		// The cut-scene subtitle root starts off screen, and the window's name gets "SV" on the
		// survival root.
		GameObject cinemaRoot = Obj("Panel-CinemaChatRoot", root, 0, -2000);
		GameObject cinema = Obj(sv ? "Panel-CinemaChatWindowSV" : "Panel-CinemaChatWindow", cinemaRoot);
		Anim(cinema, "ChatWindowArrive", "ChatWindowHide");
		Add<gPanelCinemaChatScript>(cinema, c => { c.TextLineView = Label("Label-CinemaChat", cinema); c.ParentPanel = cinemaRoot; });

		GameObject result = Panel("Panel-Result", root);
		GameObject[] gold = new GameObject[3], grey = new GameObject[3];
		// Three gold icons sit behind at z 300 and three grey icons in front at z 0, at x 0, 40
		// and 80.
		for (int i = 0; i < 3; i++) { gold[i] = Obj("Icon-Gold" + i, result, i * 40, 100, 300); grey[i] = Obj("Icon-Grey" + i, result, i * 40, 100); }
		Add<gPanelGoldIconControlScript>(result, g => { g.GoldIconList = gold; g.UnGoldIconList = grey; });
		Add<gPanelAnimationCountScript>(result, a => { a.AttackLabelObject = Label("Label-ResultAttack", result, "", 60); a.HealthLabelObject = Label("Label-ResultHealth", result, "", 40); a.StageLabelObject = Label("Label-ResultStage", result, "", 20); a.TotalLabelObject = Label("Label-ResultTotal", result); });
		Button<gButtonQuitInGameScript>("Button-ResultBack", result, b => { b.MyParentPanel = result; b.RootPanelGameObject = root; b.RootMenuPanel = menu; });
	}

	/// <summary>The player: the camera rig, the model with its clips and their events, and the touch HUD.</summary>
	static void Player()
	{
		GameObject rig = Obj("CameraRoot", null, 0, 1, 0);
		// Program's move command finds the rig by the Player tag; Show finds it by the name
		// CameraRoot.
		rig.tag = "Player";
		Add<CharacterController>(rig);
		Add<CameraControlScript>(rig);
		// The main camera sits 2 up and 3.5 back from the rig.
		GameObject cam = Obj("Main Camera", rig, 0, 2, -3.5f);
		cam.tag = "MainCamera";
		Add<Camera>(cam, c => c.fieldOfView = 40);

		GameObject jeff = Obj("Jeff_Prefab", null, 0, 1, 0);
		// A child object named RWeapon is placed under the model's Hips.
		Obj("RWeapon", Obj("Hips", jeff));
		Add<AudioSource>(jeff, a => a.playOnAwake = false);
		Animation anim = Add<Animation>(jeff, a => a.playAutomatically = false);
		// Two sets, three poses and four kinds of clip make 24 clips, for example
		// "A_Move_Crouch_copy".
		foreach (string set in new[] { "A_", "B_" })
			foreach (string pose in new[] { "Stand", "Crouch", "Lay" })
			{
				anim.AddClip(Clip(set + "Idle_" + pose + "_copy", 1f, WrapMode.Loop), set + "Idle_" + pose + "_copy");
				// Move clips fire a foot-step event at 0.25 s and a test event at 0.5 s, the end
				// of the clip.
				anim.AddClip(Clip(set + "Move_" + pose + "_copy", 0.5f, WrapMode.Loop, 0.25f, "AnimationEvent_FootSetpSound", 0.5f, "AnimationEventTestFunc"), set + "Move_" + pose + "_copy");
				anim.AddClip(Clip(set + "Shot_" + pose + "_copy", 0.3f, WrapMode.Once, 0.05f, "GunShot"), set + "Shot_" + pose + "_copy");
				anim.AddClip(Clip(set + "ShotPose_" + pose + "_copy", 1f, WrapMode.Loop), set + "ShotPose_" + pose + "_copy");
			}
		// The melee clip loops, with an attack at 0.3 s and the end event at 0.6 s, its full
		// length.
		anim.AddClip(Clip("B_Melee_01_copy", 0.6f, WrapMode.Loop, 0.3f, "MeleeAttack", 0.6f, "AnimationEvent_EndMelee"), "B_Melee_01_copy");
		anim.AddClip(Clip("A_Reload_Stand_copy", 1.2f, WrapMode.Once), "A_Reload_Stand_copy");
		anim.AddClip(Clip("GameOver_StandCrouch_copy", 2f, WrapMode.Once), "GameOver_StandCrouch_copy");
		// The same foot-step clip is shared by the base script and the effects script.
		AudioClip step = new AudioClip("FootStep");
		Add<PlayerBaseScript>(jeff, p => { p.CameraRoot = rig; p.FootStepSE = step; });
		Add<PlayerEffectsScript>(jeff, p => p.FootStepSE = step);
		Add<GUIText>(jeff);
		Add<ViewBulletCount>(jeff);

		GameObject hud = Obj("HUD", null);
		Add<HUDInitializeScript>(hud);
		// The pad's centre in viewport space (0.3, 0.25) and its 160-pixel inset are what
		// Program's stick command uses to place touch 1.
		GameObject pad = Obj("VirtualGamePad", hud, 0.3f, 0.25f);
		Add<GUITexture>(pad, t => t.pixelInset = new Rect(-80, -80, 160, 160));
		Add<modifyJoystick>(pad);
		GameObject dpad = Obj("VirtualDigitalPad", hud);
		Add<GUITexture>(dpad, t => t.pixelInset = new Rect(0, 0, 200, 200));
		Add<CustomVirtualDigitalPadScript>(dpad);
		GameObject area = Obj("CameraRotationArea", hud, 0.5f, 0);
		Add<GUITexture>(area, t => t.pixelInset = new Rect(0, 0, 480, 640));
		Add<CameraSlideAreaScript>(area);
		GameObject poseArea = Obj("PoseSlideArea", hud, 0, 0.5f);
		Add<GUITexture>(poseArea, t => t.pixelInset = new Rect(0, 0, 160, 320));
		Add<PlayerPoseSlideAreaScript>(poseArea);
		Button<gButtonCameraRotationScript>("Button-RotateLeft", hud, b => b.LeftRotation = true);
		Button<gButtonCameraRotationScript>("Button-RotateRight", hud, null);
		GameObject compass = Obj("RootJoint", hud);
		Add<Renderer>(compass);
		// The compass script sits on the HUD object and is given the rig and the RootJoint
		// renderer.
		Add<CompasScript>(hud, c => { c.RootCameraObject = rig; c.RotJoint = compass; });
	}

	/// <summary>A story stage: two items to collect, zombies, pickups, message and scripted triggers, and the goal.</summary>
	static void Stage(string code, int release)
	{
		GameObject level = Obj("Level_Root_Object", null);
		Add<PlayerStartPointScript>(Obj("StartPoint", level, 0, 1, 0));
		// Both items are trigger objects at (3, 6) and (-3, 14), and the stage preferences list
		// them as the items to collect.
		GameObject item1 = Trigger("Item-1", level, 3, 6), item2 = Trigger("Item-2", level, -3, 14);
		Add<TriggerStatusScript>(item1);
		Add<TriggerStatusScript>(item2);
		Add<MC_AutoRotate>(item1, r => r.rotation = new Vector3(0, 90, 0));
		// The intro and message texts are made of sentences separated by "|".
		Add<StagePreferenceScript>(level, s => { s.StageCode = code; s.StageItemsTriggers = new[] { item1, item2 }; s.WeaponReleaseCode = release; s.introMessageOn = true; s.introMessage = "Jeff: The gate is north.|Collect what you find.|Stay out of their reach."; });
		GameObject z1 = Zombie("Zombie-1", level, 0, 9), z2 = Zombie("Zombie-2", level, -4, 10);
		Add<DroppedItemPickedTriggerScript>(Trigger("Pickup-Ammo", level, -6, 3), d => { d.TriggerType = DroppedItemPickedTriggerScript.TriggerEnumType.Bullet; d.AddValue = 20; });
		// The health and stamina pickups set SurvivalMode to false; the ammo pickup keeps the
		// default.
		Add<DroppedItemPickedTriggerScript>(Trigger("Pickup-Health", level, 6, 3), d => { d.TriggerType = DroppedItemPickedTriggerScript.TriggerEnumType.Health; d.AddValue = 30; d.SurvivalMode = false; });
		Add<DroppedItemPickedTriggerScript>(Trigger("Pickup-Stamina", level, 6, 12), d => { d.TriggerType = DroppedItemPickedTriggerScript.TriggerEnumType.Stamina; d.AddValue = 50; d.SurvivalMode = false; });
		Add<TriggerStatusScript>(Trigger("Trigger-Message", level, 0, 20), t => { t.NoMessage = false; t.Message = "A noise behind the fence.|Something is coming."; });
		// The zombie prefab is built without a parent, at the origin.
		GameObject zombiePrefab = Host.MakePrefab(Zombie("Zombie", null, 0, 0));
		GameObject spawn = Trigger("Trigger-Spawn", level, 0, 24);
		// New zombies come from a point 6 units beyond the spawn trigger, inside a 2 by 2 area.
		Obj("GeneratePoint", spawn, 0, 0, 6);
		Add<PawnGeneraterFromTriggerScript>(spawn, p => { p.GenerateArea = new Vector2(2, 2); p.EnemyPrefab = new[] { zombiePrefab, zombiePrefab }; });
		// The key and the exit sign start at y -50, below the level.
		GameObject key = Obj("Key-Item", level, 0, -50, 0), exit = Obj("Exit-Sign", level, 0, -50, 0);
		GameObject switch1 = Trigger("Switch-1", level, -9, 8), switch2 = Trigger("Switch-2", level, 9, 8);
		Add<TriggerStatusScript>(switch1);
		Add<TriggerStatusScript>(switch2);
		// Links the key to both switches, with its own message.
		Add<PawnGeneraterFromListTriggerScript>(Obj("Trigger-List", level, 0, 1, 16), p => { p.PawnObject = key; p.TriggerObjects = new[] { switch1, switch2 }; p.MessageOn = true; p.MessageSentence = "Both switches are on.|The key is out."; });
		// Watches the first two zombies and is linked to the exit sign.
		Add<EnemeyDeadTriggerScript>(Obj("Trigger-EnemyDead", level, 2, 1, 30), e => { e.LookEnemeyList = new[] { z1, z2 }; e.PawnObject = exit; });
		GameObject barricade = Obj("Barricade", level, 0, 1, 33);
		Add<Renderer>(barricade);
		// Along z, the barricade trigger at 31 comes before the barricade at 33, and the door
		// trigger at 34 before the door at 36.
		Add<DestroyTargetTriggerScript>(Trigger("Trigger-Barricade", level, 0, 31), d => d.TargetObject = barricade);
		GameObject door = Obj("Door", level, 0, 1, 36);
		Add<Animation>(door, a => a.playAutomatically = false);
		Add<ChangeAnimationTriggerEnterScript>(Trigger("Trigger-Door", level, 0, 34), c => { c.TargetObject = door; c.PlayClip = new AnimationClip("DoorOpen", 1f); c.FinallyDestroyTargetObject = true; });
		Add<RoofHideScript>(Trigger("House", level, 8, 20, 4));
		GameObject roof = Obj("Roof", level, 8, 4, 20);
		// The roof carries the UpperFloor tag; RoofHideScript sits on the 4-unit House trigger
		// below it.
		roof.tag = "UpperFloor";
		Add<Renderer>(roof);
		GameObject lamp = Obj("Lamp", level, 0, 5, 0);
		Add<Light>(lamp);
		Add<LinkWithAmbient>(lamp);
		GameObject drop = Host.MakePrefab(Trigger("Pickup-Drop", null, 0, 0));
		Add<DroppedItemPickedTriggerScript>(drop, d => { d.TriggerType = DroppedItemPickedTriggerScript.TriggerEnumType.Bullet; d.AddValue = 10; });
		// A single entry with rate 100 refers to the one drop prefab.
		Add<RandomObjectGeneratorScript>(Obj("ItemSpawner", level, -6, 1, 20), r => { r.ObjectList = new[] { drop }; r.RateValue = new[] { 100 }; });
		// The goal trigger is at z 40, the far end of the stage, and measures 3 units.
		Add<ReachToGoalTriggerScript>(Trigger("Goal", level, 0, 40, 3));
	}

	/// <summary>A survival map: its gate to the other map, pickups, zombies, an area that opens at level 2, and on sv01 the exit.</summary>
	static void Survival(string code, string gateName, string nextLevel, string nextGate, Vector3 gatePosition)
	{
		GameObject level = Obj("Level_Root_Object", null);
		// The gate uses only x and z from gatePosition, since Trigger fixes the height at 1:
		// sv01's gate is at (0, 20) and sv02's at (10, 0).
		GameObject gate = Trigger("Gate-" + gateName, level, gatePosition.x, gatePosition.z, 2);
		Add<LevelConnectionTriggerScript>(gate, l => { l.UniqueName = gateName; l.TargetLevelName = nextLevel; l.TargetUniqueName = nextGate; });
		GameObject block = Obj("AirBlock", level, 0, 1, 30);
		// The block at z 30 has an OpenLevel of 2 and is listed among the stage's area-limited
		// objects.
		Add<DestroyFromExpScript>(block, d => d.OpenLevel = 2);
		Add<StagePreferenceScript>(level, s => { s.StageCode = code; s.StageItemsTriggers = new GameObject[0]; s.SurvivalTriggerObjects = new[] { gate }; s.AreaLimitedObjects = new[] { block }; s.introMessageOn = true; s.introMessage = "Survive as long as you can.|Silver buys your way out."; });
		// Pickups are placed relative to the gate, so on sv01 the experience pickup is at (4, 16).
		Add<DroppedItemPickedTriggerScript>(Trigger("Pickup-Exp", level, 4, gatePosition.z - 4), d => { d.TriggerType = DroppedItemPickedTriggerScript.TriggerEnumType.Exp; d.AddValue = 120; });
		Add<DroppedItemPickedTriggerScript>(Trigger("Pickup-Silver", level, -4, gatePosition.z - 4), d => { d.TriggerType = DroppedItemPickedTriggerScript.TriggerEnumType.Silver; d.AddValue = 1500; });
		Add<DroppedItemPickedTriggerScript>(Trigger("Pickup-Gold", level, 0, gatePosition.z - 8), d => { d.TriggerType = DroppedItemPickedTriggerScript.TriggerEnumType.Gold; d.AddValue = 2; });
		Add<DroppedItemPickedTriggerScript>(Trigger("Pickup-Ammo", level, gatePosition.x + 8, gatePosition.z - 4), d => { d.TriggerType = DroppedItemPickedTriggerScript.TriggerEnumType.Bullet; d.AddValue = 20; });
		// The single zombie stands 8 units past the gate.
		Zombie("Zombie-1", level, 3, gatePosition.z + 8);
		// sv01 has the way out, which ends the run with its result.
		if (code == "SV-1") Add<ReachToGoalTriggerScript>(Trigger("Exit", level, -10, gatePosition.z, 3));
	}

	/// <summary>A cut-scene: its clip's events show and hide the subtitles, play a sound and end the scene.</summary>
	static void Cinema()
	{
		GameObject root = Obj("Cinema_Root_Object", null);
		GameObject cam = Obj("CinemaCamera", root);
		Add<Camera>(cam);
		Add<AudioSource>(root, a => a.playOnAwake = false);
		Add<Animation>(root, a => a.clip = Clip("Cinema", 6f, WrapMode.Once,
			1f, "ShowCinemaMessage:The city fell in one night.", 2f, "SoundEffect_01", 3f, "ForceHideCinemaMessage",
			3.5f, "ForceShowCinemaMessage:Jeff is still out there.", 5.5f, "AnimationCinemaEndFlag"));
		Add<CinemaCommentWithAnimationFlagScript>(root);
		Add<CinemaEndFromAnimationEndFlagScript>(root);
		// Only SoundEffect_01 is called from the clip, though three sounds are set.
		Add<SoundEffectPlayScript>(root, s => { s.SE_01 = new AudioClip("Scream"); s.SE_02 = new AudioClip("Glass"); s.SE_03 = new AudioClip("Siren"); });
		Add<CinemaGlobalSettingsScript>(root, c => { c.OverrideFogColor = true; c.FogColor = new Color(0.2f, 0.1f, 0.1f, 1f); c.CameraObject = cam; });
	}

	// ---- the three demo scenes ----

	static void DemoCamera(float z)
	{
		// Every demo camera is tagged MainCamera and sits 1 unit up at the given z.
		GameObject cam = Obj("Main Camera", null, 0, 1, z);
		cam.tag = "MainCamera";
		Add<Camera>(cam);
	}

	static void DemoCombat()
	{
		DemoCamera(-10);
		// Along z, the camera is at -10, the player at -5 and the target dummy at 5.
		GameObject player = Obj("Player", null, 0, 1, -5);
		player.tag = "Player";
		GameObject gun = Obj("Gun", player);
		Add<AudioSource>(gun, a => a.playOnAwake = false);
		GameObject bullet = Obj("Bullet", null);
		Add<Bullet>(bullet);
		Host.MakePrefab(bullet);
		Weapon weapon = Add<Weapon>(gun, w => w.bulletPrefab = bullet);
		Obj("RWeapon", player, 0.3f, 0, 0);
		Add<Equipment>(player, e => e.mainHand = weapon);
		Add<PlayerCombat>(player);
		GameObject renderer = Obj("CombatTextRenderer", null);
		renderer.tag = "CombatTextRenderer";
		Add<CombatTextRenderer>(renderer, c => c.damageTextStyle = new GUIStyle());
		GameObject dummy = Obj("Dummy", null, 0, 1, 5);
		Add<Collider>(dummy);
		Add<Target>(dummy);
		// The chained assignment starts the dummy with 10 current and 10 maximum health.
		Add<Health>(dummy, h => { h.maxHealth = h.currentHealth = 10; h.textStyle = new GUIStyle(); });
	}

	static void DemoInventory()
	{
		DemoCamera(-10);
		GameObject player = Obj("Player", null, 0, 1, 0);
		player.tag = "Player";
		Add<CharacterController>(player);
		// Capacity is 2 while three pickups are placed, at z 3, 6 and 9 with item ids 100, 101 and
		// 102.
		Add<Inventory>(player, i => i.capacity = 2);
		for (int i = 0; i < 3; i++) Add<Pickup>(Trigger("Pickup-" + (i + 1), null, 0, 3 * (i + 1), 1), p => p.itemId = 100 + i);
		Add<InventoryRenderer>(Obj("InventoryUI", null));
	}

	static void DemoEquip()
	{
		Add<InvDatabase>(Obj("ItemDatabase", null), d =>
		{
			d.items.Add(new InvBaseItem { id16 = 1, name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 1, maxItemLevel = 10 });
			d.items.Add(new InvBaseItem { id16 = 2, name = "Shield", slot = InvBaseItem.Slot.Shield, minItemLevel = 5, maxItemLevel = 5 });
		});
		GameObject knight = Obj("Knight", null);
		InvEquipment equipment = Add<InvEquipment>(knight);
		// Ids 1 and 2 are the sword and the shield above; 99 has no entry in this database.
		Add<EquipItems>(knight, e => e.itemIDs = new[] { 1, 2, 99 });
		// The button has no parent and is given the knight's equipment.
		Button<EquipRandomItem>("Button-EquipRandom", null, b => b.equipment = equipment);
	}
}
