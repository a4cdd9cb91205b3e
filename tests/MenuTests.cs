/*
 * Drives the front menus from boot: Play and its first-run cinema, the start and story menus, the
 * mission list and its tabs, the config checkbox, the mission ask panel, the loadout pages and the
 * start of a stage. Panels are shown and hidden by position, so most assertions compare local
 * positions. Zero means in front; the Hidden point and offsets of 100, 200, 300 or 2000 along z
 * are where panels wait when they are not in front. Several tests call Restart to see what the
 * save file carries into the next run.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Where a panel waits off screen: 2000 units below the centre.
	/// </summary>
	static readonly Vector3 Hidden = new Vector3(0, -2000, 0);

	/// <summary>
	/// Joins the button's normal sprite and its Background child's sprite with a slash, so both can
	/// be checked in one string.
	/// </summary>
	static string Sprite(string button) { return Find(button).GetComponent<UIImageButton>().normalSprite + "/" + Find(button).transform.Find("Background").GetComponent<UISprite>().spriteName; }

	[Fact]
	public void ASecondRunsPlayPlaysNoCinema()
	{
		Step(2);
		Click("Button-Play");
		// The first run's Play starts the cinema, and 450 frames pass before the restart.
		Step(450);
		Restart();
		Step(60);
		Click("Button-Play");
		Step(60);
		// On the second run, neither the cinema root nor the title panel exists after Play, and
		// the start panel is in front. The first run left unlock level 101 and cinema level 1 in
		// the saves.
		Assert.Null(Find("Cinema_Root_Object"));
		Assert.Null(Find("Panel-Title"));
		Assert.Equal(Vector3.zero, At("Panel-Start"));
		Assert.Equal(101, GP.StageUnlockLevel);
		Assert.Equal(1, GP.CinemaPlayLevel);
		NoErrors();
	}

	[Fact]
	public void ContinueShowsTheStartMenuAndStoryTheMenu()
	{
		Step(2);
		// Before Continue is clicked, the start menu waits at the Hidden point.
		Assert.Equal(Hidden, At("Panel-StartMenu"));
		Click("Button-Continue");
		Assert.Equal(Vector3.zero, At("Panel-StartMenu"));
		Click("Button-Story");
		Step(1);
		Assert.Equal(Vector3.zero, At("Panel-MenuRoot"));
		// Story removes the start panel outright rather than moving it away.
		Assert.Null(Find("Panel-Start"));
		NoErrors();
	}

	[Fact]
	public void QuitAppEndsTheProgram()
	{
		Step(2);
		Click("Button-Continue");
		Click("Button-QuitApp");
		Assert.True(Host.QuitRequested);
		NoErrors();
	}

	[Fact]
	public void TheMissionButtonsAreDrawnAgainstTheUnlockLevelOfTheFirstPlay()
	{
		// The first Play sets the unlock level to 101, so mission 1 is drawn with the on sprites
		// and mission 2 with the off sprites.
		Step(60);
		ToMissions();
		Assert.Equal("Mission_on/Mission_on", Sprite("Button-Mission-1"));
		Assert.Equal("Mission_off/Mission_off", Sprite("Button-Mission-2"));
		NoErrors();
	}

	[Fact]
	public void TheMenuTabsDayPagesUpgradeTypesAndCautionMoveTheirPanels()
	{
		ToMissions();
		Click("Button-NextDay");
		// Paging sends the current day panel to z 200 and brings the next one to the origin. Each
		// tab and button below swaps its panels the same way.
		Assert.Equal(new Vector3(0, 0, 200), At("Panel-Day1"));
		Assert.Equal(Vector3.zero, At("Panel-Day2"));
		Click("Button-PrevDay");
		Assert.Equal(Vector3.zero, At("Panel-Day1"));
		Click("Tab-Upgrade");
		Assert.Equal(Vector3.zero, At("Panel-Upgrade"));
		Assert.Equal(new Vector3(0, 0, 200), At("Panel-Mission"));
		Assert.Equal(Vector3.zero, At("Panel-Background"));
		Click("Button-UpgradeWeapons");
		Assert.Equal(new Vector3(0, 0, 200), At("Panel-UpgradeTypes"));
		Assert.Equal(Vector3.zero, At("Panel-UpgradeWeapon"));
		Click("Button-Upgrade-HandgunDamage");
		Assert.Equal(Vector3.zero, At("Panel-CannotUpgrade"));
		Assert.Equal("You cannot buy or upgrade.\nGold is not enough.", Text("Label-Caution"));
		// While the caution shows, the whole menu root is pushed to z 2000. Understand brings it
		// back to the origin.
		Assert.Equal(new Vector3(0, 0, 2000), At("Panel-MenuRoot"));
		Click("Button-Understand");
		Assert.Equal(new Vector3(0, 0, 200), At("Panel-CannotUpgrade"));
		Assert.Equal(Vector3.zero, At("Panel-MenuRoot"));
		Click("Button-UpgradeBack");
		Assert.Equal(Vector3.zero, At("Panel-UpgradeTypes"));
		Click("Button-BackToMissions");
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		Assert.Equal(Vector3.zero, At("Panel-Day1"));
		Assert.Equal(new Vector3(0, 0, 200), At("Panel-Upgrade"));
		Click("Tab-Shop");
		Assert.Equal(Vector3.zero, At("Panel-Shop"));
		Click("Tab-Config");
		Assert.Equal(Vector3.zero, At("Panel-Config"));
		Assert.Equal(new Vector3(0, 0, 200), At("Panel-Shop"));
		NoErrors();
	}

	[Fact]
	public void TheCameraInvertCheckboxShowsTheSavedValueAndTurnsTheCameraTheOtherWay()
	{
		ToMissions();
		Click("Tab-Config");
		UICheckbox box = Find("Checkbox-CameraInvert").GetComponent<UICheckbox>();
		// A fresh save starts unchecked. The click sets the preference and writes 1 under
		// Config_CameraInvert at once.
		Assert.False(box.isChecked);
		Click("Checkbox-CameraInvert");
		Assert.True(GP.Config_CameraInvert);
		Assert.Equal(1, PlayerPrefs.GetInt("Config_CameraInvert"));
		Restart();
		Step(1);
		box = Find("Checkbox-CameraInvert").GetComponent<UICheckbox>();
		Step(60);
		// After a restart the box still reads unchecked 60 frames in and checked after 120, so the
		// saved value is applied between those marks.
		Assert.False(box.isChecked);
		Step(60);
		Assert.True(box.isChecked);
		ToMissions();
		StartMission();
		// The finger is held right of centre for 61 frames before it is lifted.
		Run("touch 900 300");
		Step(61);
		Run("touch off");
		// Without the invert a finger on the right turns the rig to the left (yaw 360 - 74).
		Assert.InRange(Find("CameraRoot").transform.eulerAngles.y, 60f, 90f);
		NoErrors();
	}

	[Fact]
	public void ALockedMissionIgnoresTheClickAndAnUnlockedOneFillsTheAskPanel()
	{
		ToMissions();
		Click("Button-Mission-2");
		// Mission 2 is locked at unlock level 101, so the ask panel stays hidden and the current
		// stage level stays 0.
		Assert.Equal(Hidden, At("Panel-Ask"));
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		Assert.Equal(0, GP.CurrentStageLevel);
		Click("Button-Mission-1");
		Step(1);
		// Clicking mission 1 sets the current stage level to 102. One frame later the ask panel is
		// filled and in front, and the mission list has stepped back to z 100.
		Assert.Equal(Vector3.zero, At("Panel-Ask"));
		Assert.Equal(new Vector3(0, 0, 100), At("Panel-Mission"));
		Assert.Equal("Day 1: reach the gate.", Text("Label-AskComment"));
		Assert.Equal("Textures/LevelViewImages/st01_day", Find("Texture-Preview").GetComponent<UITexture>().mainTexture.name);
		// With all 5 plays left, the plays line reads FULL and then shows the count in white.
		Assert.Equal(" FULL \n\n[FFFFFF]5 / 5 PLAY", Text("Label-AskPlays"));
		Assert.Equal(102, GP.CurrentStageLevel);
		Assert.False(GP.BeforeGamePlayCinema);
		Click("Button-AskCancel");
		Assert.Equal(Hidden, At("Panel-Ask"));
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		Click("Button-Mission-1");
		Click("Button-AskYes");
		Assert.Equal(Hidden, At("Panel-Ask"));
		Assert.Equal(Vector3.zero, At("Panel-WeaponSelect"));
		NoErrors();
	}

	[Fact]
	public void PlayLoadsTheStageWithTheHudFullHealthTimerAndAmmoAndSpendsASavedPlay()
	{
		ToMissions();
		// Stale health and timer values are set first, to show that the stage start resets them to
		// 100 and about 300.
		GP.PlayerHealth = 20;
		GP.PlayerPlayTimer = 5;
		CameraFadeScript fade = Find("Camera-GUI").GetComponent<CameraFadeScript>();
		Click("Button-Mission-1");
		Click("Button-AskYes");
		Click("Button-StartGame");
		while (Find("Level_Root_Object") == null) Step(1);
		Assert.Equal(1f, fade.alpha);	// the stage loads behind black
		Step(10);
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.NotNull(Find("Level_Root_Object"));
		Assert.True(GP.HUD_Enable);
		Assert.Equal(Vector3.zero, At("Panel-99-Game"));
		Assert.Equal(100f, GP.PlayerHealth);
		// Ten frames into the stage, the timer has only just begun counting down from 300.
		Assert.InRange(GP.PlayerPlayTimer, 299f, 300f);
		Assert.Equal("12 / 12", Text("Label-Ammo"));
		Assert.Equal("48", Text("Label-AmmoTotal"));
		// Starting spends one of the 5 plays, and the saved count already reads 4.
		Assert.Equal(4, GP.PlayerCanPlay_Current);
		Assert.Equal(4, PlayerPrefs.GetInt("PlayerCanPlay_Current"));
		Step(30);
		Assert.Equal(0f, fade.alpha);
		NoErrors();
	}

	[Fact]
	public void TheLoadoutPagesOnlyThroughOwnedWeaponsAndTheStageStartsWithThem()
	{
		// A 1 in the fourth field marks the shotgun and katana as owned, the same field a shop
		// purchase sets. The restart loads them.
		PlayerPrefs.SetString("ShotgunProperties", "40_32_8_1_900");
		PlayerPrefs.SetString("KatanaProperties", "50_-5_0_1_0");
		Restart();
		ToMissions();
		Click("Button-Mission-1");
		Click("Button-AskYes");
		WeaponManager manager = Find("WeaponObjectsManager").GetComponent<WeaponManager>();
		// Next lands on the handgun page and Prev on the shotgun page, and the page that is left
		// moves to z 300.
		Click("Button-GunNext");
		Assert.Equal(Vector3.zero, At("Page-Gun-Handgun"));
		Assert.Equal("Handgun_P226", manager.MainWeapon.name);
		Click("Button-GunPrev");
		Assert.Equal(Vector3.zero, At("Page-Gun-Shotgun"));
		Assert.Equal(new Vector3(0, 0, 300), At("Page-Gun-Handgun"));
		Assert.Equal("Shotgun_M870", manager.MainWeapon.name);
		// The melee pages run Bat, then Katana.
		Click("Button-MeleeNext");
		Assert.Equal("Bat", manager.SecondWeapon.name);
		Click("Button-MeleeNext");
		Assert.Equal(Vector3.zero, At("Page-Melee-Katana"));
		Assert.Equal("Katana", manager.SecondWeapon.name);
		Click("Button-StartGame");
		Step(10);
		PlayerBaseScript player = Find("Jeff_Prefab").GetComponent<PlayerBaseScript>();
		// The stage spawns the chosen shotgun in the right-hand holder and the katana under the
		// hips. The damage of 40 matches the first field seeded above, and the HUD shows 8 / 8
		// with 24 spare.
		Assert.Equal("Shotgun_M870(Clone)", player.Weapon_R.name);
		Assert.Equal("RWeapon", player.Weapon_R.transform.parent.name);
		Assert.NotNull(Find("Jeff_Prefab").transform.Find("Hips/Katana(Clone)"));
		Assert.Equal(40f, GP.BulletCount_DamageValue);
		Assert.Equal("8 / 8", Text("Label-Ammo"));
		Assert.Equal("24", Text("Label-AmmoTotal"));
		NoErrors();
	}
}
