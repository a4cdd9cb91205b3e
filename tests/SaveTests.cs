/*
 * Checks persistence by reading the save file itself and by restarting to see what the next start
 * loads. Saved scans the file for a key. The tests also check the debug save-log view and the two
 * config buttons that wipe the saves.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	/// <summary>What the save file holds under the key, as the next start would read it.</summary>
	static string Saved(string key)
	{
		// Each line holds tab-separated fields, with the key second and the value third. The first
		// matching line wins, and a missing key gives null.
		foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")))
		{
			string[] parts = line.Split('\t');
			if (parts[1] == key) return parts[2];
		}
		return null;
	}

	static string SaveLog { get { return Find("DebugSaveLoadView").guiText.text; } }

	[Fact]
	public void EverySpendAndChangeIsInTheSaveFileAndARestartShowsThem()
	{
		// The seeded 1000 gold pays 300 for the shotgun, leaving 700, then 100 for the handgun
		// damage step, leaving 600.
		PlayerPrefs.SetInt("Z_Money", 1000);
		Restart();
		ToMissions();
		Assert.Equal("101", Saved("StageUnlockLevel"));
		Assert.Equal("1", Saved("CinemaPlayLevel"));
		Click("Tab-Shop");
		Click("Button-ShopWeapons");
		Click("Button-Buy-Shotgun");
		Assert.Equal("700", Saved("Z_Money"));
		Assert.Equal("40_32_8_1_900", Saved("ShotgunProperties"));
		Click("Tab-Upgrade");
		Click("Button-UpgradeWeapons");
		Click("Button-Upgrade-HandgunDamage");
		Click("Button-UpgradeYes");
		Assert.Equal("600", Saved("Z_Money"));
		// The handgun's first field goes from 10 to 12 after the upgrade.
		Assert.Equal("12_60_12_1_400", Saved("HandgunProperties"));
		Click("Tab-Config");
		Click("Checkbox-CameraInvert");
		Assert.Equal("1", Saved("Config_CameraInvert"));
		Click("Tab-Mission");
		StartMission();
		Assert.Equal("4", Saved("PlayerCanPlay_Current"));
		Restart();
		Step(150);
		Assert.Equal("600 GOLD", Text("Label-Gold"));
		Assert.Contains("4 / 5 PLAY", Text("Label-Plays"));
		Assert.True(Find("Checkbox-CameraInvert").GetComponent<UICheckbox>().isChecked);
		Assert.Equal(101, GP.StageUnlockLevel);
		Assert.Equal(1, GP.ShotgunProperties[3]);
		Assert.Equal(12, GP.HandgunProperties[0]);
		Assert.Equal(Vector3.zero, At("Panel-Stats-Shotgun"));
		NoErrors();
	}

	[Fact]
	public void TheSaveLogShowsTheLoadAtStartAndEachSave()
	{
		Step(2);
		// At start the log shows the values it loaded. Play saves unlock level 101 and starts the
		// log's animation.
		Assert.StartsWith("-LOAD-\nGOLD:0\nPLAY:5/5\nUNLOCK:0\n", SaveLog);
		Click("Button-Play");
		Assert.Contains("-SAVE-\nGOLD:0\nPLAY:5/5\nUNLOCK:101\n", SaveLog);
		Assert.True(Find("DebugSaveLoadView").animation.IsPlaying("DebugAnimationSaveLoad"));
		// After 3660 frames the log text has been cleared.
		Step(3660);
		Assert.Equal("", SaveLog);
		NoErrors();
	}

	[Fact]
	public void ClearSaveAndClearAllPrefsRemoveEveryKeyAndTheNextStartIsAFirstRun()
	{
		// Both buttons run the same steps. The second runs on the save the first left, after the
		// first one's restart and a new Play.
		foreach (string button in new[] { "Button-ClearSave", "Button-ClearAllPrefs" })
		{
			ToMissions();
			Click("Tab-Config");
			Click(button);
			Assert.False(PlayerPrefs.HasKey("StageUnlockLevel"));
			Restart();
			// After the restart the save file is empty, and the run starts with unlock and cinema
			// levels at 0.
			Assert.Equal("", File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")));
			Step(2);
			Assert.Equal(0, GP.StageUnlockLevel);
			Assert.Equal(0, GP.CinemaPlayLevel);
		}
		NoErrors();
	}
}
