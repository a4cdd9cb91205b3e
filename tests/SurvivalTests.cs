/*
 * Drives survival mode from boot, through the survival menu, into runs of sv01. It checks the
 * tutorial, a run's reset values, the gates, pickups and levelling, the result and dead panels,
 * the gains saved on quit, and the cinemas. ToSurvival and StartRun are the usual way in: the
 * first sits through the intro cinema, and the second waits for the level root and then one more
 * second. Several tests then click away the survival intro chat, and PickUpAll walks over the
 * three pickups whose totals later assertions read.
 */
using UnityEngine;
using Xunit;

public class SurvivalTests : GameTest
{
	/// <summary>
	/// This is the position of a hidden panel. Shown panels sit at the origin instead.
	/// </summary>
	static readonly Vector3 Off = new Vector3(0, -2000, 0);

	/// <summary>From boot to the survival menu: Play (the intro cinema), Continue, Survival.</summary>
	static void ToSurvival()
	{
		Step(2);
		Click("Button-Play");
		// Five hundred steps cover the intro cinema that the first Play starts.
		Step(500);
		Click("Button-Continue");
		Click("Button-Survival");
		Step(2);
	}

	/// <summary>From the survival menu into sv01, through the cinema while there is no exp yet.</summary>
	static void StartRun()
	{
		Click("Tab-Mission");
		Click("Button-Mission-1");
		Click("Button-AskYes");
		Click("Button-StartGame");
		// The loop steps until the level root exists, up to 600 steps, because the first run plays
		// a cinema before the level loads.
		for (int i = 0; i < 600 && Find("Level_Root_Object") == null; i++) Step(1);
		Step(60);
	}

	/// <summary>Walks from Gate-A over Pickup-Exp (120), Pickup-Silver (1500) and Pickup-Gold (2).</summary>
	static void PickUpAll() { Run("move 4 -4", "move -8 0", "move 4 -4"); }

	static AudioSource Music { get { return Find("PlayerPreferenceObject").GetComponent<AudioSource>(); } }

	[Fact]
	public void EnteringSurvivalShowsTheSurvivalMenuWithRefreshedPanels()
	{
		Step(2);
		Click("Button-Play");
		Step(500);
		Click("Button-Continue");
		// The gold is set before entering so that the refreshed label must show it.
		GP.Z_Money = 700;
		Click("Button-Survival");
		Step(2);
		// The story root is gone and the survival root is active.
		Assert.Null(Find("RootPanel"));
		Assert.True(Find("RootPanelSV").activeInHierarchy);
		Assert.True(GP.nowSurvivalMode);
		Assert.Equal("700 GOLD", Text("Label-Gold"));
		Assert.Equal(Vector3.zero, At("Panel-MenuRoot"));
		NoErrors();
	}

	[Fact]
	public void TheTutorialPagesThroughItsImagesAndThenCloses()
	{
		ToSurvival();
		Assert.Equal(Vector3.zero, At("Image-Tutorial-1"));
		Assert.Equal(Off, At("Image-Tutorial-2"));
		Click("Button-TutorialNext");
		Assert.Equal(Off, At("Image-Tutorial-1"));
		Assert.Equal(Vector3.zero, At("Image-Tutorial-2"));
		Click("Button-TutorialNext");
		Assert.Equal(Vector3.zero, At("Image-Tutorial-3"));
		Assert.Equal(Vector3.zero, At("Panel-Tutorial"));
		Click("Button-TutorialNext");
		Assert.Equal(Off, At("Panel-Tutorial"));
		NoErrors();
	}

	[Fact]
	public void ARunResetsItsCountersFillsTheSurvivalValuesSpendsNoPlayAndStartsAtTheFirstGate()
	{
		ToSurvival();
		// Leftover counters and new survival maxima are set before the run.
		GP.get_Silver = 77;
		GP.get_Z_Exp = 5;
		GP.PlayerHealthMaxSV = 150;
		GP.PlayerPlayMaxTimeSV = 200;
		StartRun();
		// The run zeroes every counter and takes health and the timer from the survival maxima.
		Assert.Equal(0, GP.get_Silver + GP.get_Z_Exp + GP.get_Gold);
		Assert.Equal(150, GP.PlayerHealth);
		Assert.InRange(GP.PlayerPlayTimer, 199, 200);
		// Five plays are left, because a survival run spends none.
		Assert.Equal(5, GP.PlayerCanPlay_Current);
		Assert.Equal(new Vector3(0, 1, 20), Find("CameraRoot").transform.position);
		Assert.NotNull(Find("AirBlock"));
		NoErrors();
	}

	[Fact]
	public void AReturningPlayerSkipsTheCinemaHearsNoFanfareAndFindsHisLevelsAreasOpen()
	{
		// Saved exp of 150 and level 2 before a restart mean the run skips the cinema. Sixty steps
		// therefore reach Gate-A, and the level's area is already open with no level-up sound
		// played.
		PlayerPrefs.SetInt("Z_Total_Exp", 150);
		PlayerPrefs.SetInt("Z_Level", 2);
		Restart();
		ToSurvival();
		Click("Tab-Mission");
		Click("Button-Mission-1");
		Click("Button-AskYes");
		Click("Button-StartGame");
		Step(60);
		Assert.NotNull(Find("Gate-A"));
		Assert.Null(Find("AirBlock"));
		Assert.Equal(" LV:2", Text("Label-Level"));
		Assert.Null(Find("Slider-Exp").GetComponent<AudioSource>().lastPlayed);
		NoErrors();
	}

	[Fact]
	public void TheGateIgnoresThePlayerForTwoSecondsThenLeadsToTheMatchingGateOfTheNextLevel()
	{
		ToSurvival();
		StartRun();
		Click("Button-NextSentence");
		// Crossing the gate within its first two seconds does nothing.
		Run("move 0 -5", "move 0 5", "step 2");
		Assert.NotNull(Find("Gate-A"));
		Step(120);
		// After 120 more steps the crossing works. Three steps later Gate-B has replaced Gate-A,
		// the rig stands at (10, 1, 0) and the target name is B.
		Run("move 0 -5", "move 0 5", "step 3");
		Assert.Null(Find("Gate-A"));
		Assert.NotNull(Find("Gate-B"));
		Assert.Equal(new Vector3(10, 1, 0), Find("CameraRoot").transform.position);
		Assert.Equal("B", GP.TargetUniqueName);
		NoErrors();
	}

	[Fact]
	public void PickupsFillTheHudCountersAndALevelUpPlaysItsMessageAndSoundAndOpensTheArea()
	{
		ToSurvival();
		StartRun();
		Click("Button-NextSentence");
		// The exp pickup raises the level to 2 within a step. The block is removed and the
		// level-up and region-unlock animations play along with the LevelUp sound.
		PickUpAll();
		Step(1);
		Assert.Null(Find("AirBlock"));
		Assert.True(Find("Label-LevelUp").GetComponent<Animation>().IsPlaying("DebugAnimationSaveLoad"));
		Assert.True(Find("Label-RegionUnlock").GetComponent<Animation>().IsPlaying("DebugAnimationSaveLoad"));
		Assert.Equal("LevelUp", Find("Slider-Exp").GetComponent<AudioSource>().lastPlayed.name);
		// After 320 steps the HUD shows level 2, the exp bar at 0.1, and the silver and gold
		// labels as asserted.
		Step(320);
		Assert.Equal(" LV:2", Text("Label-Level"));
		Assert.Equal(0.1f, Find("Slider-Exp").GetComponent<UISlider>().sliderValue, 3);
		Assert.Equal("500", Text("Label-Silver"));
		Assert.Equal("1", Text("Label-GoldGather"));
		NoErrors();
	}

	[Fact]
	public void AnAreaTheRunsLevelOpenedStaysOpenThroughAGateAndBack()
	{
		ToSurvival();
		StartRun();
		Click("Button-NextSentence");
		PickUpAll();
		// Crossing the gate after 120 steps loads Gate-B, and the opened area stays open there.
		// Coming back through the gate after 130 steps keeps it open too.
		Run("step 120", "move 0 8", "step 3");
		Assert.NotNull(Find("Gate-B"));
		Assert.Null(Find("AirBlock"));
		Step(130);
		Run("move 0 -5", "move 0 5", "step 3");
		Assert.NotNull(Find("Gate-A"));
		Assert.Null(Find("AirBlock"));
		Assert.Equal(" LV:2", Text("Label-Level"));
		NoErrors();
	}

	[Fact]
	public void QuittingARunKeepsItsGainsInTheSavedTotals()
	{
		ToSurvival();
		StartRun();
		Click("Button-NextSentence");
		PickUpAll();
		Click("Button-Pause");
		Click("Button-QuitStage");
		Step(2);
		Assert.Null(Find("Level_Root_Object"));
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		NoErrors();
		// The restart reads the saved values back, and exp 120, level 2 and money 3 have survived
		// the quit.
		Restart();
		Step(1);
		Assert.Equal(120, GP.Z_Total_Exp);
		Assert.Equal(2, GP.Z_Level);
		Assert.Equal(3, GP.Z_Money);
	}

	[Fact]
	public void WalkingIntoTheExitCountsSilverGoldAndTotalOnTheResultAndSavesThem()
	{
		ToSurvival();
		StartRun();
		Click("Button-NextSentence");
		PickUpAll();
		// Walking into the exit opens the result panel two steps later.
		Run("move -10 8", "step 2");
		Assert.Equal(Vector3.zero, At("Panel-Result"));
		// After 400 steps the result labels are filled and the money and exp are saved.
		Step(400);
		Assert.Equal("1500", Text("Label-ResultStage"));
		Assert.Equal("2", Text("Label-ResultHealth"));
		Assert.Equal("3", Text("Label-ResultTotal"));
		Assert.Equal(3, PlayerPrefs.GetInt("Z_Money"));
		Assert.Equal(120, PlayerPrefs.GetInt("Z_Total_Exp"));
		NoErrors();
	}

	/// <summary>Runs on an empty timer, which costs health, until the player dies.</summary>
	static void Die()
	{
		// The timer is emptied and health set to 2, so running upright kills the player within the
		// 60 steps.
		GP.PlayerPlayTimer = 0;
		GP.PlayerHealth = 2;
		Click("Button-PoseUp");
		Run("stick 0 1", "step 60", "stick 0 0", "step 1");
	}

	[Fact]
	public void DyingShowsTheDeadPanelWhoseContinueTakesItsGoldOnlyWhenCoveredAndEndsTheRunKeepingItsGains()
	{
		ToSurvival();
		StartRun();
		Click("Button-NextSentence");
		PickUpAll();
		Assert.Equal(Off, At("Panel-DeadSV"));
		Die();
		Assert.Equal(Vector3.zero, At("Panel-DeadSV"));
		// With 99 gold the continue click changes nothing: the gold stays, and the panel and level
		// remain.
		GP.Z_Money = 99;
		Click("Button-DeadContinue");
		Assert.Equal(99, GP.Z_Money);
		Assert.Equal(Vector3.zero, At("Panel-DeadSV"));
		Assert.NotNull(Find("Level_Root_Object"));
		// With 100 gold the click ends the run, returns to the mission menu and clears the stage,
		// and the saved money then reads 3.
		GP.Z_Money = 100;
		Click("Button-DeadContinue");
		Step(2);
		Assert.Equal(Off, At("Panel-DeadSV"));
		Assert.Equal(Off, At("Panel-99-Game"));
		Assert.Equal(Vector3.zero, At("Panel-MenuRoot"));
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		foreach (string name in new[] { "Level_Root_Object", "CameraRoot", "Jeff_Prefab", "HUD" })
			Assert.Null(Find(name));
		Assert.Equal(3, PlayerPrefs.GetInt("Z_Money"));
		// The next run starts alive, and its own death brings the panel again.
		StartRun();
		Assert.Equal(Off, At("Panel-DeadSV"));
		Die();
		Assert.Equal(Vector3.zero, At("Panel-DeadSV"));
		NoErrors();
	}

	[Fact]
	public void TheSurvivalIntroShowsOnlyOnTheFirstRun()
	{
		ToSurvival();
		StartRun();
		// On the first run the intro chat holds the speed rate at 0 until it is clicked away.
		Assert.Equal(0f, GP.InGameSpeedRate);
		Click("Button-NextSentence");
		Assert.Equal(1f, GP.InGameSpeedRate);
		Click("Button-Pause");
		Click("Button-QuitStage");
		Step(2);
		// The second run starts straight into play at speed 1, with no intro chat.
		StartRun();
		Assert.Equal(1f, GP.InGameSpeedRate);
		NoErrors();
	}

	[Fact]
	public void TheFirstPlayUnlocksTheFirstMissionAndPlaysTheCinemaWithItsSubtitlesAndTheMusicOffUntilItsEnd()
	{
		Step(2);
		Assert.True(Music.isPlaying);
		AudioListener ear = Find("PlayerPreferenceObject").GetComponent<AudioListener>();
		Click("Button-Play");
		// The first Play click saves 101 as StageUnlockLevel before the cinema starts.
		Assert.Equal(101, PlayerPrefs.GetInt("StageUnlockLevel"));
		Step(2);
		Assert.NotNull(Find("Cinema_Root_Object"));
		// During the cinema both the menu music and the preference object's audio listener are
		// off.
		Assert.False(Music.isPlaying || ear.enabled);
		Step(60);
		Assert.Equal(Vector3.zero, At("Panel-CinemaChatRoot"));
		Assert.Equal("The city fell in one night.", Text("Label-CinemaChat"));
		// The cinema sets its own fog color while the first subtitle shows.
		Assert.Equal(new Color(0.2f, 0.1f, 0.1f, 1f), RenderSettings.fogColor);
		Step(120);
		Assert.Equal(Off, At("Panel-CinemaChatRoot"));
		// Between subtitles the panel is hidden and the cinema root has played Scream.
		Assert.Equal("Scream", Find("Cinema_Root_Object").audio.lastPlayed.name);
		Step(30);
		Assert.Equal("Jeff is still out there.", Text("Label-CinemaChat"));
		Step(120);
		Assert.Null(Find("Cinema_Root_Object"));
		Assert.Equal(Off, At("Panel-CinemaChatRoot"));
		// Once the cinema is over, the start panel shows and the music and listener are back on.
		Step(120);
		Assert.Equal(Vector3.zero, At("Panel-Start"));
		Assert.True(Music.isPlaying && ear.enabled);
		NoErrors();
		// After a restart the music plays again on boot.
		Restart();
		Step(2);
		Assert.True(Music.isPlaying);
	}

	[Fact]
	public void TheSurvivalMissionCinemaUsesTheSurvivalSubtitlesAndTheLevelLoadsAfterItsEnd()
	{
		ToSurvival();
		Assert.True(Music.isPlaying);
		Click("Tab-Mission");
		Click("Button-Mission-1");
		Click("Button-AskYes");
		Click("Button-StartGame");
		// The survival cinema uses its own subtitle window, and the level is not loaded yet.
		Step(70);
		Assert.False(Music.isPlaying);
		Assert.Equal(Vector3.zero, At("Panel-CinemaChatRoot"));
		Assert.NotNull(Find("Panel-CinemaChatWindowSV"));
		Assert.Equal("The city fell in one night.", Text("Label-CinemaChat"));
		Assert.Null(Find("Level_Root_Object"));
		// Once the cinema ends and its root is gone, the level loads.
		Step(280);
		Assert.Null(Find("Cinema_Root_Object"));
		Assert.Equal(Off, At("Panel-CinemaChatRoot"));
		Assert.NotNull(Find("Level_Root_Object"));
		NoErrors();
	}
}
