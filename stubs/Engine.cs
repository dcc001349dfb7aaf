// Stand-in for the Unity engine's object model and player loop (UnityEngine.Object, GameObject,
// Component, Transform, MonoBehaviour, Time, Debug, Random). Not the engine: a plain replacement
// that lets the game's scripts run. The host (the example or a test) plays the engine's part
// through Engine: it builds scenes, runs frames and sends the engine's messages with SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal static bool Gone (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static implicit operator bool (Object o) { return !Gone (o); }
		public static bool operator == (Object a, Object b) { return Gone (a) || Gone (b) ? Gone (a) && Gone (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object ? this == (Object)o : false; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		internal Object Copy () { return (Object)MemberwiseClone (); }

		/// <summary>Clones the object's whole hierarchy and its components; references inside the
		/// hierarchy point at the clone's parts, as in the engine.</summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original is Component ? ((Component)(Object)original).gameObject : (GameObject)(Object)original;
			var map = new Dictionary<Object, Object> ();
			GameObject clone = Engine.CloneTree (source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (Object part in map.Values)
				if (part is Component)
					Engine.Remap ((Component)part, map);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Wake (clone);
			return (T)map[original];
		}

		/// <summary>Destroys now, or after t seconds of game time.</summary>
		public static void Destroy (Object obj, float t = 0f)
		{
			if (Gone (obj)) return;
			if (t > 0) { Engine.After (t, null, () => Destroy (obj)); return; }
			// Destruction here happens at once, and a Transform is removed like any component;
			// Unity defers destruction to the end of the frame and refuses to destroy a Transform
			// on its own.
			if (obj is GameObject) ((GameObject)obj).DestroyTree ();
			else if (obj is Component) ((Component)obj).Remove ();
			else obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here; Unity throws for a tag not defined in the
		/// project's tag list.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		internal bool isAsset;
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal GameObject root { get { Transform t = transform; while (t.parent != null) t = t.parent; return t.gameObject; } }
		internal bool inScene { get { return !destroyed && !root.isAsset; } }

		public void SetActive (bool value)
		{
			if (value == active) return;
			bool was = activeInHierarchy;
			if (!value) Engine.Toggle (this, false, was);
			active = value;
			if (value && activeInHierarchy) { Engine.Toggle (this, true, true); Engine.Wake (this); }
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (r.m_Type) == null) AddComponent (r.m_Type);
			var c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			Engine.Wake (this);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		/// <summary>Finds an active object in the scene by name, or by a path "a/b/c" of names down the hierarchy.</summary>
		public static GameObject Find (string name)
		{
			string[] path = name.Trim ('/').Split ('/');
			foreach (GameObject go in Engine.objects.ToArray ()) {
				if (!go.inScene || !go.activeInHierarchy) continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = path.Length - 1; i >= 0 && match; i--) {
					match = t != null && t.name == path[i];
					t = t == null ? null : t.parent;
				}
				if (match && (!name.StartsWith ("/") || t == null)) return go;
			}
			return null;
		}

		/// <summary>Calls the named method on every script of this object; a method may take the value or no parameter.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			// A message no script has is dropped silently, whereas Unity's SendMessage by default
			// logs an error when no receiver takes it.
			foreach (var mb in GetComponents<MonoBehaviour> ())
				if (!mb.destroyed) Engine.Call (mb, methodName, value);
		}

		internal void DestroyTree ()
		{
			if (destroyed) return;
			if (activeInHierarchy) Engine.Toggle (this, false, true);
			foreach (Transform child in transform.children.ToArray ()) child.gameObject.DestroyTree ();
			// No OnDestroy is called here, unlike Unity, which calls it on the scripts of a
			// destroyed object that had been active.
			foreach (Component c in components) c.destroyed = true;
			destroyed = true;
			if (transform.parent != null) transform.parent.children.Remove (transform);
			Engine.objects.Remove (this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public void SendMessage (string methodName, object value = null) { gameObject.SendMessage (methodName, value); }

		/// <summary>Gives a clone its own copy of mutable state.</summary>
		internal virtual void Cloned () { }

		internal void Remove ()
		{
			var mb = this as MonoBehaviour;
			if (mb != null && mb.awoken && mb.enabled && gameObject.activeInHierarchy) Engine.Call (mb, "OnDisable", null);
			destroyed = true;
			gameObject.components.Remove (this);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// There is no scale: positions combine only the parents' positions and rotations, whereas
		/// in Unity a parent's scale also applies.
		/// </summary>
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }

		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.position + parentT.rotation * localPos; }
			set { localPos = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * (value - parentT.position); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentT; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentT != null) parentT.children.Remove (this);
				parentT = value;
				if (value != null) value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }
		public void DetachChildren () { foreach (Transform c in children.ToArray ()) c.parent = null; }

		internal void CopyPose (Transform from) { localPos = from.localPos; localRot = from.localRot; }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set {
				if (value == isEnabled) return;
				isEnabled = value;
				var mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && !destroyed && gameObject.activeInHierarchy)
					Engine.Call (mb, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print (object message) { Debug.Log (message); }

		/// <summary>Runs to the first yield now; each "yield return null" resumes on the next frame.</summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			// Whatever is yielded, the routine resumes on the next frame; Unity would wait out a
			// WaitForSeconds or a nested coroutine.
			if (routine.MoveNext ()) Engine.coroutines.Add (new KeyValuePair<MonoBehaviour, IEnumerator> (this, routine));
			return new Coroutine ();
		}

		public void Invoke (string methodName, float time) { Engine.After (time, this, () => Engine.Call (this, methodName, null)); }

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.After (time, this, () => {
				Engine.Call (this, methodName, null);
				InvokeRepeating (methodName, repeatRate, repeatRate);
			});
		}

		internal override void Cloned () { awoken = started = false; }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type;
		public RequireComponent (Type type) { m_Type = type; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
	}

	public class Logger { public bool logEnabled = true; }

	public static class Debug
	{
		public static readonly Logger unityLogger = new Logger ();
		public static void Log (object message) { if (unityLogger.logEnabled) Console.WriteLine (message); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random ();
		public static void InitState (int seed) { rng = new System.Random (seed); }
		/// <summary>Integers: max is excluded. Floats: both ends included.</summary>
		public static int Range (int min, int max) { return max <= min ? min : rng.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)rng.NextDouble () * (max - min); }
	}

	/// <summary>The host's side of the engine: scenes, frames and the player loop.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();
		static readonly List<Timer> timers = new List<Timer> ();
		static int loading;
		static double fixedLeft;

		/// <summary>Scene builders by name, used by Application.LoadLevel.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		class Timer { public float due; public MonoBehaviour owner; public Action action; }

		/// <summary>Builds objects as a scene loads: Awake runs once everything is built.</summary>
		public static void Load (Action build)
		{
			loading++;
			try { build (); } finally { loading--; }
			foreach (GameObject go in objects.ToArray ()) if (go.transform.parent == null) Wake (go);
		}

		/// <summary>Makes the object an asset (a prefab): outside the scene, found and run only as clones.</summary>
		public static GameObject Prefab (GameObject go) { go.isAsset = true; return go; }

		/// <summary>Fills the script's unset public references to engine parts with blank placeholders named
		/// after the field: clips, textures, objects and engine components on objects of their own.
		/// References to the game's own scripts are left for the host to set.</summary>
		public static T Placeholders<T> (T script) where T : Component
		{
			foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				Type t = f.FieldType;
				if (f.GetValue (script) != null) continue;
				if (t == typeof (AudioClip)) f.SetValue (script, new AudioClip (f.Name));
				else if (t == typeof (Texture)) f.SetValue (script, new Texture (f.Name));
				else if (t == typeof (GameObject)) f.SetValue (script, new GameObject (f.Name));
				else if (t == typeof (Transform)) f.SetValue (script, new GameObject (f.Name).transform);
				else if (typeof (Component).IsAssignableFrom (t) && t.Assembly == typeof (Engine).Assembly)
					f.SetValue (script, new GameObject (f.Name).AddComponent (t));
			}
			return script;
		}

		/// <summary>Clears everything between runs: objects, timers, time, prefs, sounds and tweens.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects.ToArray ()) go.DestroyTree ();
			objects.Clear (); coroutines.Clear (); timers.Clear (); scenes.Clear ();
			Time.timeScale = 1; Time.time = 0; fixedLeft = 0;
			PlayerPrefs.DeleteAll ();
			AudioSource.log.Clear ();
			Application.loadedLevelName = "";
			Application.quitRequested = false;
			DG.Tweening.DOTween.tweens.Clear ();
		}

		/// <summary>Runs frames of the given length in seconds: Start, FixedUpdate and physics once per
		/// Time.fixedDeltaTime of game time, Update, timers, coroutines, tweens and animators, LateUpdate.</summary>
		public static void Frames (int count, float seconds = 1f / 60f)
		{
			for (int i = 0; i < count; i++) {
				Time.unscaledDeltaTime = seconds;
				Time.deltaTime = seconds * Time.timeScale;
				Time.time += Time.deltaTime;
				Time.realtimeSinceStartup += seconds;
				foreach (MonoBehaviour mb in Live ())
					if (!mb.started && mb.enabled) { mb.started = true; Call (mb, "Start", null); }
				for (fixedLeft += Time.deltaTime; fixedLeft >= Time.fixedDeltaTime; fixedLeft -= Time.fixedDeltaTime) {
					Each ("FixedUpdate");
					foreach (Rigidbody rb in Bodies ()) rb.Step (Time.fixedDeltaTime);
				}
				Each ("Update");
				foreach (Timer t in timers.ToArray ())
					if (t.due <= Time.time) {
						timers.Remove (t);
						if (t.owner == null || (!t.owner.destroyed && t.owner.gameObject.activeInHierarchy)) t.action ();
					}
				foreach (var c in coroutines.ToArray ()) {
					bool alive = !c.Key.destroyed && c.Key.gameObject.activeInHierarchy;
					if (!alive || !c.Value.MoveNext ()) coroutines.Remove (c);
				}
				DG.Tweening.DOTween.Step (Time.deltaTime);
				foreach (GameObject go in objects.ToArray ())
					if (go.inScene && go.activeInHierarchy)
						foreach (Animator a in go.GetComponents<Animator> ()) a.Advance (Time.deltaTime);
				Application.Step ();
				Each ("LateUpdate");
			}
		}

		internal static void After (float seconds, MonoBehaviour owner, Action action)
		{
			timers.Add (new Timer { due = Time.time + seconds, owner = owner, action = action });
		}

		static IEnumerable<Rigidbody> Bodies ()
		{
			return objects.ToArray ().Where (g => g.inScene && g.activeInHierarchy).SelectMany (g => g.GetComponents<Rigidbody> ());
		}

		static List<MonoBehaviour> Live ()
		{
			return objects.ToArray ().Where (g => g.inScene && g.activeInHierarchy)
				.SelectMany (g => g.GetComponents<MonoBehaviour> ()).Where (m => m.awoken).ToList ();
		}

		static void Each (string message)
		{
			foreach (MonoBehaviour mb in Live ())
				if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call (mb, message, null);
		}

		/// <summary>Runs Awake, then OnEnable, on the scripts of an active object in the scene that have not woken.</summary>
		internal static void Wake (GameObject go)
		{
			if (loading > 0 || !go.inScene || !go.activeInHierarchy) return;
			foreach (var mb in go.GetComponents<MonoBehaviour> ()) {
				if (mb.awoken || mb.destroyed) continue;
				mb.awoken = true;
				Call (mb, "Awake", null);
				if (mb.enabled && !mb.destroyed) Call (mb, "OnEnable", null);
			}
			foreach (Transform child in go.transform.children.ToArray ()) Wake (child.gameObject);
		}

		internal static void Toggle (GameObject go, bool on, bool wasActive)
		{
			if (!wasActive || !go.inScene) return;
			foreach (var mb in go.GetComponents<MonoBehaviour> ())
				if (mb.awoken && mb.enabled) Call (mb, on ? "OnEnable" : "OnDisable", null);
			foreach (Transform child in go.transform.children.ToArray ())
				if (child.gameObject.active) Toggle (child.gameObject, on, true);
		}

		/// <summary>Calls a method of a script by name, private ones too, with the value or with no parameter.</summary>
		internal static void Call (MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = null;
			for (Type t = mb.GetType (); t != null && m == null; t = t.BaseType)
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (x => x.Name == name && x.GetParameters ().Length <= 1);
			if (m == null) return;
			try {
				m.Invoke (mb, m.GetParameters ().Length == 1 ? new[] { value } : null);
			} catch (TargetInvocationException e) {
				// An exception in a script goes up to the host and stops the frame loop; Unity
				// logs it and carries on with the next call.
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		internal static GameObject CloneTree (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject (source.name) { tag = source.tag, layer = source.layer, active = source.active };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.CopyPose (source.transform);
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				// The memberwise copy takes every field, private and unserialized ones too, where
				// Unity copies only serialized fields and leaves the rest as a fresh instance sets
				// them.
				var copy = (Component)c.Copy ();
				copy.gameObject = go;
				copy.Cloned ();
				go.components.Add (copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) CloneTree (child.gameObject, go.transform, map);
			return go;
		}

		/// <summary>Points a clone's references to parts of the original hierarchy at the clone's parts.</summary>
		internal static void Remap (Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var v = f.GetValue (c) as Object;
					Object mapped;
					if (!ReferenceEquals (v, null) && map.TryGetValue (v, out mapped)) f.SetValue (c, mapped);
				}
		}
	}
}
