using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game the way the example does, with the saves in a file of the test's own, and
/// drives it with the example's typed commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		Game.Start();
	}

	public void Dispose() { File.Delete(prefsFile); }

	protected static GamePreferenceScript GP { get { return GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>(); } }

	/// <summary>Runs typed commands as the example reads them, failing on a command it refuses.</summary>
	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Assert.Equal("", Game.Run(line));
	}

	protected static void Step(int frames) { Host.Step(frames); }
	protected static void Click(string name) { Run("click " + name); }
	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static string Text(string name) { return Find(name).GetComponent<UILabel>().text; }
	protected static Vector3 At(string name) { return Find(name).transform.localPosition; }
	protected static void NoErrors() { Assert.Empty(Host.Errors); }

	/// <summary>Quits, which writes the saves, and starts the program again on the same save file.</summary>
	protected static void Restart()
	{
		Application.Quit();
		Game.Start();
	}

	/// <summary>From boot to the story mission list: Play (the intro cinema on a first run), Continue, Story, the Mission tab.</summary>
	protected static void ToMissions()
	{
		Step(2);
		Click("Button-Play");
		Step(500);
		Click("Button-Continue");
		Click("Button-Story");
		Step(150);
		Click("Tab-Mission");
	}

	/// <summary>From the mission list into the running stage with the default loadout, the intro chat paged through.</summary>
	protected static void StartMission(string button = "Button-Mission-1")
	{
		Click(button);
		Click("Button-AskYes");
		Click("Button-StartGame");
		Step(10);
		Click("Button-NextSentence");
		Step(1);
		Click("Button-NextSentence");
		Step(1);
	}
}
