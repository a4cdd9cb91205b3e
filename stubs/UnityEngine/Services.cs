// Stand-in for Unity's static services: Time, Input, Screen, Application, PlayerPrefs, Debug,
// Resources and RenderSettings. Time and input come from the host; PlayerPrefs is one plain file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedTime { get { return time; } }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { None, Alpha1, Alpha2, H }

	public struct Touch
	{
		public Touch(int fingerId, Vector2 position) { this.fingerId = fingerId; this.position = position; }
		public int fingerId { get; private set; }
		public Vector2 position { get; private set; }
	}

	/// <summary>What the player presses, as the host sets it for the coming frames.</summary>
	public static class Input
	{
		static readonly List<Touch> held = new List<Touch>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();
		static Vector2? pendingMouse, pendingGui, mouseDown;
		internal static Vector2? guiClick;

		public static Touch[] touches { get { return held.ToArray(); } }
		public static int touchCount { get { return held.Count; } }
		public static Touch GetTouch(int index) { return held[index]; }
		public static Vector3 mousePosition { get; private set; }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		/// <summary>Puts a finger down at a screen point (pixels from the bottom-left), or moves it; it stays until lifted.</summary>
		public static void SetTouch(int fingerId, Vector2 position)
		{
			held.RemoveAll(t => t.fingerId == fingerId);
			held.Add(new Touch(fingerId, position));
		}
		public static void ReleaseTouch(int fingerId) { held.RemoveAll(t => t.fingerId == fingerId); }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		/// <summary>The key reads as pressed down during the next frame.</summary>
		public static void PressKey(KeyCode key) { pendingKeys.Add(key); }
		/// <summary>A mouse click at a screen point in the next frame: the collider under it gets OnMouseDown.</summary>
		public static void ClickMouse(Vector2 position) { pendingMouse = position; }
		/// <summary>A click at a GUI point (pixels from the top-left) in the next frame, for GUI.Button.</summary>
		public static void ClickGUI(Vector2 position) { pendingGui = position; }

		internal static void Clear()
		{
			held.Clear(); axes.Clear(); pendingKeys.Clear(); keys.Clear();
			pendingMouse = pendingGui = mouseDown = guiClick = null;
		}
		internal static void BeginFrame()
		{
			keys.UnionWith(pendingKeys);
			pendingKeys.Clear();
			mouseDown = pendingMouse;
			guiClick = pendingGui;
			pendingMouse = pendingGui = null;
			if (mouseDown.HasValue) mousePosition = mouseDown.Value;
		}
		internal static void MouseDownEvent()
		{
			Camera cam = Camera.main;
			RaycastHit hit;
			if (mouseDown.HasValue && cam != null && Physics.Raycast(cam.ScreenPointToRay(mouseDown.Value), out hit, 10000f))
				hit.collider.gameObject.SendMessage("OnMouseDown");
		}
		internal static void EndFrame() { keys.Clear(); mouseDown = guiClick = null; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 960;
		public static int height { get; private set; } = 640;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public enum ThreadPriority { Low, BelowNormal, Normal, High }

	/// <summary>Scenes are built by the code the host registered for each name; loads run at the end of the frame.</summary>
	public static class Application
	{
		public static ThreadPriority backgroundLoadingPriority { get; set; }
		public static string loadedLevelName { get { return Host.LoadedLevel; } }
		public static void LoadLevel(string name) { Host.RequestLoad(name, false); }
		public static AsyncOperation LoadLevelAsync(string name) { return Host.RequestLoad(name, false); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Host.RequestLoad(name, true); }
		/// <summary>Ends the host's loop; preferences are written, as the player writes them on quitting.</summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			Host.QuitRequested = true;
		}
	}

	/// <summary>Kept in one plain text file, one "type key value" line each. The file is named by the
	/// PLAYERPREFS_FILE environment variable, else playerprefs.txt in the working folder.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string path;

		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		internal static void Reload()
		{
			values.Clear();
			path = Path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 3) values[Unescape(parts[1])] = parts[0] + Unescape(parts[2]);
			}
		}

		static void Ensure() { if (path == null) Reload(); }

		static string Get(string key, char type)
		{
			Ensure();
			string v;
			return values.TryGetValue(key, out v) && v[0] == type ? v.Substring(1) : null;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v = Get(key, 'i');
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			string v = Get(key, 'f');
			return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
		}
		public static string GetString(string key) { return GetString(key, string.Empty); }
		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
		public static void SetInt(string key, int value) { Ensure(); values[key] = "i" + value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Ensure(); values[key] = "f" + value.ToString("R", CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { Ensure(); values[key] = "s" + value; }
		public static bool HasKey(string key) { Ensure(); return values.ContainsKey(key); }
		public static void DeleteAll() { Ensure(); values.Clear(); }

		public static void Save()
		{
			Ensure();
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in values)
				text.Append(kv.Value[0]).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.Substring(1))).Append('\n');
			File.WriteAllText(path, text.ToString(), Encoding.UTF8);
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
			}
			return b.ToString();
		}
	}

	public static class Debug
	{
		public static void Log(object message) { if (Host.Log != null) Host.Log.WriteLine(message); }
		public static void LogWarning(object message) { if (Host.Log != null) Host.Log.WriteLine("Warning: " + message); }
		/// <summary>Counted with the script errors the host checks.</summary>
		public static void LogError(object message)
		{
			Host.Errors.Add(message.ToString());
			Console.Error.WriteLine("Error: " + message);
		}
	}

	public static class Resources
	{
		/// <summary>The art is not here: every path gives a blank placeholder texture with that name.</summary>
		public static Object Load(string path) { return new Texture { name = path }; }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
	}

	public static class RenderSettings
	{
		public static Color fogColor, ambientLight;
	}
}
