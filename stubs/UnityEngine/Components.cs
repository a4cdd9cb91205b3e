// Stand-in for Unity's built-in components: camera, light, renderer, audio, GUI elements, legacy
// animation and plain physics. Nothing is drawn or heard; each keeps the state the scripts set and
// does the work that can be computed (projection, hit tests, clip time and events, overlaps).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public Color backgroundColor;

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.camera != null && go.camera.enabled) return go.camera;
				return null;
			}
		}
		public float pixelWidth { get { return Screen.width; } }
		public float pixelHeight { get { return Screen.height; } }

		float TanHalf { get { return Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
		float Aspect { get { return pixelWidth / pixelHeight; } }

		/// <summary>Plain perspective: screen pixels from the bottom-left, z is the depth in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float x = p.x / (p.z * TanHalf * Aspect), y = p.y / (p.z * TanHalf);
			return new Vector3((x + 1) * 0.5f * pixelWidth, (y + 1) * 0.5f * pixelHeight, p.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float x = position.x / pixelWidth * 2 - 1, y = position.y / pixelHeight * 2 - 1;
			Vector3 dir = new Vector3(x * TanHalf * Aspect, y * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}
	}

	public sealed class Light : Behaviour
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Texture : Object { }

	public sealed class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>Keeps what plays: the clip, whether it plays, and the last clip started or fired as a one-shot.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>Plays the clip when its object wakes.</summary>
		public bool playOnAwake = true;
		[NonSerialized] public AudioClip lastPlayed;
		[NonSerialized] public bool isPlaying;
		public void Play() { isPlaying = true; lastPlayed = clip; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastPlayed = clip; }
	}

	public sealed class AudioListener : Behaviour { }

	public class GUIElement : Behaviour
	{
		public virtual bool HitTest(Vector3 screenPosition) { return false; }
	}

	public sealed class GUIText : GUIElement
	{
		public string text = string.Empty;
	}

	/// <summary>A screen rectangle: its transform's x and y are fractions of the screen, plus the pixel inset.</summary>
	public sealed class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public override bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			Rect r = new Rect(Screen.width * p.x + pixelInset.x, Screen.height * p.y + pixelInset.y, pixelInset.width, pixelInset.height);
			return r.Contains(screenPosition);
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }
	public enum AnimationBlendMode { Blend = 0, Additive = 1 }

	public sealed class AnimationEvent
	{
		public string functionName = string.Empty;
		public string stringParameter = string.Empty;
		public float time;
	}

	/// <summary>A clip is art; here it is blank: a name, a length, a wrap mode and its events.</summary>
	public sealed class AnimationClip : Object
	{
		readonly float clipLength;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public WrapMode wrapMode;
		public AnimationClip(string name, float length) { this.name = name; clipLength = length; }
		public float length { get { return clipLength; } }
		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	public sealed class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f, weight, time;
		public int layer;
		public bool enabled;
		public AnimationBlendMode blendMode;
		internal bool fresh;
		public float length { get { return clip.length; } }
	}

	/// <summary>Legacy animation: plays blank clips by name and sends each event as its clip's time passes it.</summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		string[] names = new string[0];
		AnimationClip[] clips = new AnimationClip[0];
		[NonSerialized] List<AnimationState> states;
		[NonSerialized] bool autoPlayed;

		List<AnimationState> States
		{
			get
			{
				if (states == null)
				{
					states = new List<AnimationState>();
					for (int i = 0; i < names.Length; i++) states.Add(new AnimationState { name = names[i], clip = clips[i] });
				}
				return states;
			}
		}

		public AnimationState this[string name]
		{
			get { foreach (AnimationState s in States) if (s.name == name) return s; return null; }
		}
		public IEnumerator GetEnumerator() { return States.ToArray().GetEnumerator(); }

		public void AddClip(AnimationClip clip, string newName)
		{
			Array.Resize(ref names, names.Length + 1);
			Array.Resize(ref clips, clips.Length + 1);
			names[names.Length - 1] = newName;
			clips[clips.Length - 1] = clip;
			States.Add(new AnimationState { name = newName, clip = clip });
		}

		/// <summary>Stops the other clips of its layer; a clip already playing goes on without rewinding.</summary>
		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (s == null) return false;
			foreach (AnimationState o in States) if (o != s && o.layer == s.layer) { o.enabled = false; o.time = 0; }
			if (!s.enabled) { s.time = 0; s.fresh = true; }
			s.enabled = true;
			s.weight = 1;
			return true;
		}
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void Stop() { foreach (AnimationState s in States) { s.enabled = false; s.time = 0; } }
		public bool isPlaying { get { foreach (AnimationState s in States) if (s.enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

		internal void Advance(float dt)
		{
			if (!autoPlayed)
			{
				autoPlayed = true;
				if (playAutomatically && clip != null)
				{
					if (this[clip.name] == null) AddClip(clip, clip.name);
					Play(clip.name);
				}
			}
			if (!enabled) return;
			foreach (AnimationState s in States.ToArray())
			{
				if (!s.enabled || s.speed == 0) continue;
				float from = s.time, to = s.time + dt * s.speed;
				bool fresh = s.fresh;
				s.fresh = false;
				s.time = to;
				foreach (AnimationEvent e in s.clip.events.ToArray())
					if ((e.time > from || fresh && e.time >= from) && e.time <= to && !gameObject.destroyed)
						gameObject.SendMessage(e.functionName, e.stringParameter);
				if (to >= s.length)
				{
					if (s.clip.wrapMode == WrapMode.Loop && s.length > 0) { s.time = to % s.length; s.fresh = true; }
					else { s.enabled = false; s.time = 0; }
				}
			}
		}
	}

	/// <summary>An axis-aligned box of the given size around the transform's position plus center.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		public virtual Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	/// <summary>Moves by the given displacement over a flat ground at y = 0, and reports trigger overlaps as they start and stop.</summary>
	public sealed class CharacterController : Collider
	{
		public float height = 2f, radius = 0.5f;
		[NonSerialized] bool grounded;
		[NonSerialized] readonly List<Collider> touching = new List<Collider>();

		public override Bounds bounds { get { return new Bounds(transform.position + center, new Vector3(radius * 2, height, radius * 2)); } }
		public bool isGrounded { get { return grounded; } }

		public CollisionFlags Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
			float bottom = bounds.min.y;
			grounded = bottom <= 0.0001f;
			if (bottom < 0) transform.position = transform.position + new Vector3(0, -bottom, 0);

			Bounds mine = bounds;
			foreach (Collider c in touching.ToArray())
			{
				if (c != null && c.gameObject.activeInHierarchy && c.bounds.Intersects(mine)) continue;
				touching.Remove(c);
				if (c != null) { c.gameObject.SendMessage("OnTriggerExit", this); gameObject.SendMessage("OnTriggerExit", c); }
			}
			foreach (Collider c in Host.Components<Collider>())
			{
				if (!c.isTrigger || c.gameObject == gameObject || touching.Contains(c) || !c.bounds.Intersects(mine)) continue;
				touching.Add(c);
				c.gameObject.SendMessage("OnTriggerEnter", this);
				gameObject.SendMessage("OnTriggerEnter", c);
			}
			return grounded ? CollisionFlags.Below : CollisionFlags.None;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>The nearest collider the ray enters within the distance; colliders around the ray's origin are skipped.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			bool found = false;
			foreach (Collider c in Host.Components<Collider>())
			{
				float t = c.bounds.IntersectRay(ray);
				if (t < 0 || t > best) continue;
				best = t;
				found = true;
				hitInfo = new RaycastHit { collider = c };
			}
			return found;
		}
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public sealed class GUIStyle
	{
		public TextAnchor alignment;
	}

	/// <summary>Immediate-mode GUI: what OnGUI draws this frame is recorded for the host; a button is pressed by the host's click.</summary>
	public static class GUI
	{
		/// <summary>What OnGUI drew this frame, one line each.</summary>
		public static readonly List<string> drawn = new List<string>();

		internal static void BeginFrame() { drawn.Clear(); }

		public static bool Button(Rect position, string text)
		{
			drawn.Add("[" + text + "]");
			return Input.guiClick.HasValue && position.Contains(Input.guiClick.Value);
		}
		public static void Box(Rect position, string text) { drawn.Add(text); }
		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(text); }
	}
}
