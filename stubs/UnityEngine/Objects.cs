// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform. Objects live in one scene list; destroyed objects compare equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object && this == (Object)o || o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>Takes effect at the end of the frame, or after the delay in seconds.</summary>
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj)) Host.ScheduleDestroy(obj, Time.time + t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = Host.Clone(go, null);
			clone.name = go.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Host.Awaken(clone);
			return original is GameObject ? clone : (Object)clone.GetComponent(original.GetType());
		}

		/// <summary>Every live component of that type on an active object.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			// Only components are searched, so typeof(GameObject) or any other non-Component type
			// gives an empty array, where Unity's FindObjectsOfType also finds GameObjects.
			return Host.Components<Component>().FindAll(c => type.IsInstanceOfType(c)).ToArray();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true, keepOnLoad, isPrefab;
		/// <summary>
		/// A plain field that takes any string; Unity's tag is a property that throws when set to a
		/// tag not defined in the project.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			AddInternal(typeof(Transform));
			Host.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy
		{
			get { return activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value)
		{
			activeSelf_ = value;
			if (value) Host.Awaken(this);
		}

		internal Component AddInternal(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			Component c = AddInternal(t);
			Host.Awaken(this);
			return c;
		}

		public Component GetComponent(Type t)
		{
			foreach (Component c in components) if (t.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		/// <summary>Calls the method of that name, public or not, on every component in order.</summary>
		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (!c.destroyed) Host.Invoke(c, methodName, value);
		}

		/// <summary>The first active object with that name.</summary>
		public static GameObject Find(string name)
		{
			// The whole name is compared, so a path like "A/B" matches only an object literally
			// named so, where Unity's GameObject.Find follows such a path down the hierarchy.
			foreach (GameObject go in Host.Objects()) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			// A tag that no object carries gives an empty array here; Unity throws when the tag is
			// not defined in the project.
			foreach (GameObject go in Host.Objects()) if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Light light { get { return gameObject.light; } }
		public Collider collider { get { return gameObject.collider; } }
		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		/// <summary>Components of active objects from here down, this object first.</summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}
		static void Collect<T>(Transform t, List<T> found) where T : Component
		{
			if (!t.gameObject.activeSelf) return;
			foreach (Component c in t.gameObject.components) if (c is T && !c.destroyed) found.Add((T)c);
			foreach (Transform child in t) Collect(child, found);
		}
	}

	public class Behaviour : Component
	{
		bool enabled_ = true;
		/// <summary>
		/// Only stores the flag: unlike Unity, setting it calls neither OnEnable nor OnDisable.
		/// </summary>
		public bool enabled { get { return enabled_; } set { enabled_ = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Host.FindMethod(GetType(), methodName);
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			return Host.StartRoutine(this, methodName, (IEnumerator)m.Invoke(this, args));
		}
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, null, routine); }
		public void StopCoroutine(string methodName) { Host.StopRoutines(this, methodName); }
	}

	public enum Space { World, Self }

	public sealed class Transform : Component, IEnumerable
	{
		Transform parent_;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parent_; }
			set
			{
				// World position and rotation are kept across the change, but localScale is left
				// as it is, so a scaled parent changes the child's world size; Unity's parent
				// setter also adjusts localScale to keep world scale where it can.
				Vector3 p = position;
				Quaternion r = rotation;
				if (parent_ != null) parent_.children.Remove(this);
				parent_ = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}
		public Transform root { get { return parent_ == null ? this : parent_.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		Vector3 lossyScale { get { return parent_ == null ? localScale : Vector3.Scale(parent_.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return parent_ == null ? localPosition : parent_.rotation * Vector3.Scale(parent_.lossyScale, localPosition) + parent_.position; }
			set
			{
				if (parent_ == null) { localPosition = value; return; }
				Vector3 s = parent_.lossyScale, d = Quaternion.Inverse(parent_.rotation) * (value - parent_.position);
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}
		public Quaternion rotation
		{
			get { return parent_ == null ? localRotation : parent_.rotation * localRotation; }
			set { localRotation = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>A direct child by name, or a path of names separated by '/'.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d);
		}
		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z, Space.Self); }
		public void Rotate(float x, float y, float z, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(x, y, z);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}

		internal void Detach()
		{
			if (parent_ != null) parent_.children.Remove(this);
			parent_ = null;
		}
	}

	public class Coroutine { }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Done once the scene load it stands for has run.</summary>
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
