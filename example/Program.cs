// The start: plays the host's part. It registers the scene builders, boots the first scene, runs
// frames and reads typed commands from standard input, printing what the screen would show.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Stands in for the host from the console: Main boots the engine through Start, then passes each
/// typed line to Run and writes out whatever Run returns.
/// </summary>
public static class Game
{
	/// <summary>
	/// Printed once at start-up and returned again for any command word the switch in Run does not
	/// know.
	/// </summary>
	const string Help = "commands: click NAME | tap X Y | touch X Y | touch off | stick X Y | move DX DZ | key 1|2|H | mouse X Y | gui X Y | step N | load SCENE | show | quit";

	public static void Main()
	{
		Start();
		Console.WriteLine(Help);
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null) Console.Write(Run(line));
		// Reached when input runs out or a quit was requested; Application.Quit is called only in
		// the first case.
		if (!Host.QuitRequested) Application.Quit();
	}

	/// <summary>A fresh engine with the boot scene loaded; saves go to the PLAYERPREFS_FILE file.</summary>
	public static void Start()
	{
		// Order matters: the host is reset first, then the builders are registered, and only then
		// can "Boot" be loaded, because loading looks up the builder by that name.
		Host.Reset();
		Scenes.Register();
		Host.LoadScene("Boot");
	}

	/// <summary>
	/// Parsing uses the invariant culture, so "0.5" means one half whatever the machine's locale
	/// is; text that is not a number throws.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one typed command and returns what it prints.</summary>
	public static string Run(string line)
	{
		// Empty entries are dropped, so "  tap  10 20 " gives the words tap, 10 and 20.
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # are comments and print nothing.
		if (w.Length == 0 || w[0].StartsWith("#")) return "";
		// rest is everything after the first word, so object and scene names that contain spaces
		// still reach click and load whole.
		string rest = line.Trim().Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "click":
				GameObject target = GameObject.Find(rest);
				if (target == null) return "no active object named " + rest + "\n";
				Host.Click(target);
				break;
			case "tap":
				// A tap holds touch 0 for exactly one stepped frame and then lets it go; touch, by
				// contrast, keeps holding it until "touch off".
				Input.SetTouch(0, new Vector2(F(w[1]), F(w[2])));
				Host.Step(1);
				Input.ReleaseTouch(0);
				break;
			case "touch":
				if (rest == "off") Input.ReleaseTouch(0);
				else Input.SetTouch(0, new Vector2(F(w[1]), F(w[2])));
				break;
			case "stick":
				GUITexture pad = GameObject.Find("VirtualGamePad").guiTexture;
				Vector3 p = pad.transform.position;
				Rect r = pad.pixelInset;
				// Works out the pad's centre in pixels from its viewport position and its inset.
				// For the pad built in Scenes (0.3, 0.25 with inset -80,-80,160,160), x comes to
				// width*0.3 - 80 + 80, which is width*0.3.
				Vector2 centre = new Vector2(Screen.width * p.x + r.x + r.width / 2, Screen.height * p.y + r.y + r.height / 2);
				// Both offsets at zero lets go of touch 1. Otherwise the offset is scaled by 45%
				// of the pad's width, so "stick 1 0" places touch 1 72 pixels right of the centre.
				// Touch 1 is kept apart from touch 0, which tap and touch use.
				if (F(w[1]) == 0 && F(w[2]) == 0) Input.ReleaseTouch(1);
				else Input.SetTouch(1, centre + new Vector2(F(w[1]), F(w[2])) * (r.width * 0.45f));
				break;
			case "move":
				// Moves the object tagged Player straight through its CharacterController, without
				// going through any input.
				GameObject.FindWithTag("Player").GetComponent<CharacterController>().Move(new Vector3(F(w[1]), 0, F(w[2])));
				break;
			case "key":
				// Any value other than 1 or 2, including an empty one, presses H.
				Input.PressKey(rest == "1" ? KeyCode.Alpha1 : rest == "2" ? KeyCode.Alpha2 : KeyCode.H);
				break;
			case "mouse":
				Input.ClickMouse(new Vector2(F(w[1]), F(w[2])));
				break;
			case "gui":
				Input.ClickGUI(new Vector2(F(w[1]), F(w[2])));
				break;
			case "step":
				// With no count the step is one frame; a count that is not a number makes
				// int.Parse throw.
				Host.Step(w.Length > 1 ? int.Parse(w[1]) : 1);
				break;
			case "load":
				Application.LoadLevel(rest);
				// One frame is run right after the level request.
				Host.Step(1);
				break;
			case "show":
				return Show();
			case "quit":
				Application.Quit();
				break;
			default:
				return Help + "\n";
		}
		// Only a failed click, show and unknown words produce output; every other command returns
		// nothing.
		return "";
	}

	/// <summary>A panel is on screen unless it was moved off (y -2000) or pushed behind (z 100 and more).</summary>
	static bool OnScreen(Component c) { Vector3 p = c.transform.position; return p.y > -1000 && p.z < 50; }

	/// <summary>The labels and bars on screen, what OnGUI and the GUI texts show, and the game's state.</summary>
	public static string Show()
	{
		StringBuilder o = new StringBuilder("-- screen --\n");
		foreach (UILabel l in UnityEngine.Object.FindObjectsOfType(typeof(UILabel)))
			if (l.text != "" && OnScreen(l)) o.AppendLine(l.name + ": " + l.text.Replace("\\n", " / ").Replace("\n", " / "));
		foreach (UISlider s in UnityEngine.Object.FindObjectsOfType(typeof(UISlider)))
			if (OnScreen(s)) o.AppendLine(s.name + ": " + s.sliderValue.ToString("F2"));
		foreach (GUIText t in UnityEngine.Object.FindObjectsOfType(typeof(GUIText)))
			if (t.text != "") o.AppendLine(t.name + ": " + t.text.Trim().Replace("\n", " / "));
		foreach (string g in GUI.drawn) o.AppendLine("gui: " + g);
		GameObject prefs = GameObject.Find("PlayerPreferenceObject");
		// The state block depends on the preference object, which the Main scene builds, so before
		// that scene has loaded only the screen block is printed.
		if (prefs != null)
		{
			GamePreferenceScript gp = prefs.GetComponent<GamePreferenceScript>();
			o.AppendLine("-- state --");
			o.AppendFormat("mode {0} | gold {1} | plays {2}/{3} | unlock {4} | level {5} exp {6} | run exp {7} silver {8} gold {9}\n",
				gp.nowSurvivalMode ? "survival" : "story", gp.Z_Money, gp.PlayerCanPlay_Current, gp.PlayerCanPlay_Max,
				gp.StageUnlockLevel, gp.Z_Level, gp.Z_Total_Exp, gp.get_Z_Exp, gp.get_Silver, gp.get_Gold);
			GameObject rig = GameObject.Find("CameraRoot");
			// The stage line also needs the camera rig that the Player scene builds.
			if (rig != null)
			{
				o.AppendFormat("stage {0} | health {1:F0}/{2:F0} | timer {3:F1} | ammo {4}/{5} +{6} | style {7} | pose {8} | at {9} | target {10}\n",
					gp.CurrentStage_StageCode, gp.PlayerHealth, gp.nowSurvivalMode ? gp.PlayerHealthMaxSV : gp.PlayerHealthMax, gp.PlayerPlayTimer,
					gp.BulletCount_RemainNumber, gp.BulletCount_SlotNumber, gp.BulletCount_CurrentTotalNumber, gp.PlayerWeaponStyle == 0 ? "gun" : "melee",
					rig.GetComponent<CameraControlScript>().poseState, rig.transform.position, gp.PlayerAttackTarget != null ? gp.PlayerAttackTarget.name : "none");
				foreach (EnemyScript e in UnityEngine.Object.FindObjectsOfType(typeof(EnemyScript)))
				{
					Vector3 s = Camera.main.WorldToScreenPoint(e.transform.position);
					// A positive z means the enemy is in front of the camera; enemies behind it
					// are left out, while x and y are printed without being checked against the
					// screen size.
					if (s.z > 0) o.AppendFormat("enemy {0} health {1:F0} on screen at {2:F0} {3:F0}\n", e.name, e.Health, s.x, s.y);
				}
			}
		}
		// Only the first line of each error is kept, which cuts off multi-line text such as stack
		// traces.
		foreach (string e in Host.Errors) o.AppendLine("error: " + e.Split('\n')[0]);
		return o.ToString();
	}
}
