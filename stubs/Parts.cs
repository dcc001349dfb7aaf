// Stand-in for the Unity engine's parts beside the object model (physics, animation, audio,
// PlayerPrefs, scene loading, camera, rendering, canvas, social, UI and event triggers): plain
// replacements with the members the game's scripts call, computed from the objects and the frames
// that run. Not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class ScriptableObject : Object { }
	public class StateMachineBehaviour : ScriptableObject { }

	/// <summary>Placeholder assets: they carry a name and nothing else.</summary>
	public class RuntimeAnimatorController : Object { public RuntimeAnimatorController (string name) { this.name = name; } }
	public class Texture : Object { public Texture (string name) { this.name = name; } }
	public class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts one second here, as no audio is loaded; in Unity length is the clip's
		/// real duration. So after PlayOneShot, isPlaying stays true for one second of real time.
		/// </summary>
		public float length = 1f;
		public AudioClip (string name) { this.name = name; }
	}

	// ---------- physics ----------

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public struct LayerMask
	{
		public int value;
		public static implicit operator int (LayerMask m) { return m.value; }
		public static implicit operator LayerMask (int v) { return new LayerMask { value = v }; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		public Vector3 center;
		internal Vector3 worldCenter { get { return transform.position + transform.rotation * center; } }
	}

	public class Rigidbody2D : Component { }

	/// <summary>A body whose forces change its velocities; each frame moves and turns it by them.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float maxAngularVelocity = 7f;

		static Vector3 Change (Vector3 f, float mass, ForceMode mode)
		{
			switch (mode) {
			case ForceMode.Force: return f * (Time.fixedDeltaTime / mass);
			case ForceMode.Acceleration: return f * Time.fixedDeltaTime;
			case ForceMode.Impulse: return f / mass;
			default: return f;
			}
		}

		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force) { velocity += Change (force, mass, mode); }

		public void AddRelativeForce (float x, float y, float z, ForceMode mode = ForceMode.Force)
		{
			AddForce (transform.rotation * new Vector3 (x, y, z), mode);
		}

		public void AddTorque (Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			angularVelocity += Change (torque, mass, mode);
			if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
		}

		public void AddForceAtPosition (Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
		{
			AddForce (force, mode);
			AddTorque (Vector3.Cross (position - transform.position, force), mode);
		}

		/// <summary>Pushes away from the explosion (lowered by upwardsModifier), fading to nothing at the radius,
		/// which is measured to the nearest point of the body's sphere collider.</summary>
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
		{
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			Vector3 offset = transform.position - from;
			SphereCollider body = GetComponent<SphereCollider> ();
			float distance = body == null ? Vector3.Distance (transform.position, explosionPosition)
				: Math.Max (0f, Vector3.Distance (body.worldCenter, explosionPosition) - body.radius);
			if (explosionRadius > 0 && distance > explosionRadius) return;
			float falloff = explosionRadius > 0 ? 1f - distance / explosionRadius : 1f;
			AddForce ((offset.sqrMagnitude > 0 ? offset.normalized : Vector3.up) * explosionForce * falloff, mode);
		}

		/// <summary>
		/// A Unity rigidbody by default also falls under gravity and is slowed by drag. A step here
		/// only moves the body by velocity and turns it about angularVelocity.
		/// </summary>
		internal void Step (float dt)
		{
			transform.position += velocity * dt;
			if (angularVelocity.sqrMagnitude > 0)
				transform.rotation = Quaternion.AngleAxis (angularVelocity.magnitude * dt * 57.29578f, angularVelocity) * transform.rotation;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	/// <summary>What OnCollisionEnter gets: the other object and where it touched.</summary>
	public class Collision
	{
		public Collision (GameObject other, Vector3 point, Vector3 normal)
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point, normal = normal } };
		}
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public ContactPoint[] contacts { get; private set; }
	}

	public struct RaycastHit
	{
		public float distance;
		public Vector3 point;
		public Vector3 normal;
		public Collider collider;
	}

	/// <summary>Queries over the enabled sphere colliders of active objects; no collision detection.</summary>
	public static class Physics
	{
		public const int AllLayers = -1;

		static IEnumerable<SphereCollider> Spheres (int layerMask)
		{
			return Engine.objects.ToArray ().Where (g => g.inScene && g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
				.SelectMany (g => g.GetComponents<SphereCollider> ()).Where (c => c.enabled);
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius, int layerMask = AllLayers)
		{
			return Spheres (layerMask).Where (c => Vector3.Distance (c.worldCenter, position) <= radius + c.radius).ToArray<Collider> ();
		}

		/// <summary>Distance along the ray to the sphere's surface, or -1; a start inside the sphere does not hit.</summary>
		static float Cast (Vector3 origin, Vector3 dir, Vector3 center, float radius)
		{
			Vector3 oc = origin - center;
			float b = Vector3.Dot (oc, dir);
			float c = oc.sqrMagnitude - radius * radius;
			float disc = b * b - c;
			if (c <= 0 || disc < 0) return -1;
			float t = -b - (float)Math.Sqrt (disc);
			return t >= 0 ? t : -1;
		}

		static bool Sweep (Vector3[] starts, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit ();
			Vector3 dir = direction.normalized;
			float best = float.MaxValue;
			foreach (SphereCollider s in Spheres (layerMask))
				foreach (Vector3 start in starts) {
					float t = Cast (start, dir, s.worldCenter, s.radius + radius);
					if (t < 0 || t > maxDistance || t >= best) continue;
					best = t;
					Vector3 normal = (start + dir * t - s.worldCenter).normalized;
					hitInfo = new RaycastHit { distance = t, normal = normal, point = s.worldCenter + normal * s.radius, collider = s };
				}
			return best < float.MaxValue;
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Sweep (new[] { origin }, 0, direction, out hitInfo, maxDistance, layerMask);
		}

		/// <summary>Sweeps a capsule between two points; the segment is taken at nine points.</summary>
		public static bool CapsuleCast (Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			Vector3[] starts = Enumerable.Range (0, 9).Select (i => Vector3.Lerp (point1, point2, i / 8f)).ToArray ();
			return Sweep (starts, radius, direction, out hitInfo, maxDistance, layerMask);
		}
	}

	// ---------- animation ----------

	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}

	/// <summary>Parameters, and the playing state's normalized time, which advances with game time (one second a loop).</summary>
	public class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object> ();
		float time;
		public float speed = 1f;
		public RuntimeAnimatorController runtimeAnimatorController;

		internal override void Cloned () { parameters = new Dictionary<string, object> (parameters); }

		public void SetBool (string name, bool value) { parameters[name] = value; }
		/// <summary>
		/// A trigger stays true until something sets it otherwise; in Unity, a transition that uses
		/// a trigger clears it.
		/// </summary>
		public void SetTrigger (string name) { parameters[name] = true; }
		public void SetInteger (string name, int value) { parameters[name] = value; }
		public void SetFloat (string name, float value) { parameters[name] = value; }
		public bool GetBool (string name) { object v; return parameters.TryGetValue (name, out v) && (bool)v; }
		public int GetInteger (string name) { object v; return parameters.TryGetValue (name, out v) ? (int)v : 0; }
		public float GetFloat (string name) { object v; return parameters.TryGetValue (name, out v) ? (float)v : 0f; }

		/// <summary>
		/// stateName and layer are ignored, so only the normalized time is reset; Unity switches to
		/// the named state.
		/// </summary>
		public void Play (string stateName, int layer, float normalizedTime) { time = normalizedTime; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) { return new AnimatorStateInfo { normalizedTime = time }; }

		internal void Advance (float dt) { if (enabled) time += dt * speed; }
	}

	// ---------- audio ----------

	/// <summary>Plays nothing aloud: keeps a record of the clips played in the shared log.</summary>
	public class AudioSource : Behaviour
	{
		public static readonly List<string> log = new List<string> ();
		float busyUntil;

		public bool isPlaying { get { return Time.realtimeSinceStartup < busyUntil; } }

		public void PlayOneShot (AudioClip clip)
		{
			if (clip == null) return;
			log.Add (clip.name);
			busyUntil = Math.Max (busyUntil, Time.realtimeSinceStartup + clip.length);
		}

		public void Stop () { busyUntil = 0; }

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { if (clip != null) log.Add (clip.name); }
	}

	// ---------- settings, scenes, screen ----------

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory only for the process, and Save does nothing; Unity's PlayerPrefs
		/// keeps them on disk between runs.
		/// </summary>
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();
		static T Get<T> (string key, T defaultValue) { object v; return prefs.TryGetValue (key, out v) && v is T ? (T)v : defaultValue; }
		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0f) { return Get (key, defaultValue); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void SetFloat (string key, float value) { prefs[key] = value; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		public static void DeleteAll () { prefs.Clear (); }
		public static void Save () { }
	}

	/// <summary>A scene load under way: progress holds at 0.9 until allowSceneActivation.</summary>
	public class AsyncOperation
	{
		internal string scene;
		public bool allowSceneActivation = true;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		public static string loadedLevelName = "";
		public static bool quitRequested;

		/// <summary>Destroys the scene's objects and builds the named scene with its registered builder.</summary>
		public static void LoadLevel (string name)
		{
			Action build;
			if (name == null || !Engine.scenes.TryGetValue (name, out build)) {
				Console.Error.WriteLine ("Scene '" + name + "' couldn't be loaded: no builder is registered for it");
				return;
			}
			foreach (GameObject go in Engine.objects.ToArray ()) if (go.inScene) go.DestroyTree ();
			loads.Clear ();
			loadedLevelName = name;
			Engine.Load (build);
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			var op = new AsyncOperation { scene = name };
			loads.Add (op);
			return op;
		}

		/// <summary>Each frame a load gets half a second nearer, up to 0.9, then loads once allowed.</summary>
		internal static void Step ()
		{
			foreach (AsyncOperation op in loads.ToArray ()) {
				// Progress comes from elapsed time, not real loading. At 60 unscaled frames a
				// second, each frame adds 2/60, so 0.9 is reached at about the 27th frame.
				op.progress = Math.Min (0.9f, op.progress + Time.unscaledDeltaTime * 2f);
				if (op.progress >= 0.9f && op.allowSceneActivation) {
					op.progress = 1f;
					op.isDone = true;
					LoadLevel (op.scene);
				}
			}
		}

		public static void Quit () { quitRequested = true; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here, where Unity reports the real screen or window size in pixels.
		/// </summary>
		public static int width = 1920;
		public static int height = 1080;
	}

	public class Camera : Behaviour
	{
		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Engine.objects.ToArray ().Where (g => g.inScene && g.activeInHierarchy && g.tag == "MainCamera").Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}
		public float aspect { get { return Screen.width / (float)Screen.height; } }
	}

	public static class QualitySettings
	{
		static int level = 2;
		public static void SetQualityLevel (int index) { level = index; }
		public static int GetQualityLevel () { return level; }
	}

	/// <summary>Loads the placeholder asset shipped as a file named so under Resources/, typed by its extension.</summary>
	public static class Resources
	{
		public static Object Load (string path)
		{
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources");
			string file = Directory.Exists (dir) ? Directory.GetFiles (dir, path + ".*").FirstOrDefault () : null;
			if (file == null) return null;
			// Any file not ending in .controller gives an AudioClip, whatever it holds; Unity
			// returns the asset with its real type.
			if (file.EndsWith (".controller")) return new RuntimeAnimatorController (path);
			return new AudioClip (path);
		}
	}

	// ---------- rendering and canvas ----------

	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();
		public Texture mainTexture;
		public Color color = Color.white;
		public void SetTextureOffset (string name, Vector2 value) { offsets[name] = value; }
		public Vector2 GetTextureOffset (string name) { Vector2 v; return offsets.TryGetValue (name, out v) ? v : Vector2.zero; }

		internal Material Clone ()
		{
			var copy = (Material)Copy ();
			copy.offsets = new Dictionary<string, Vector2> (offsets);
			return copy;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material () };
		public Material material { get { return materials[0]; } set { materials[0] = value; } }
		internal override void Cloned () { materials = materials.Select (m => m.Clone ()).ToArray (); }
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		/// <summary>
		/// There is room for eight blend shapes whatever the mesh, so an index of 8 or more throws;
		/// in Unity the count comes from the mesh.
		/// </summary>
		float[] weights = new float[8];
		internal override void Cloned () { base.Cloned (); weights = (float[])weights.Clone (); }
		public void SetBlendShapeWeight (int index, float value) { weights[index] = value; }
		public float GetBlendShapeWeight (int index) { return weights[index]; }
	}

	/// <summary>Alive for its duration in game time after it was made.</summary>
	public class ParticleSystem : Component
	{
		public float duration = 1f;
		float born = Time.time;
		internal override void Cloned () { born = Time.time; }
		public bool IsAlive () { return Time.time - born < duration; }
	}

	public class CanvasRenderer : Component
	{
		float alpha = 1f;
		public void SetAlpha (float value) { alpha = value; }
		public float GetAlpha () { return alpha; }
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}

	// ---------- social ----------

	/// <summary>The active social platform; without a sign-in service the local user is refused.</summary>
	public static class Social
	{
		class NoPlatform : ISocialPlatform, ILocalUser
		{
			public ILocalUser localUser { get { return this; } }
			public bool authenticated { get { return false; } }
			public void Authenticate (Action<bool> callback) { callback (false); }
		}

		public static ISocialPlatform Active = new NoPlatform ();
		public static ILocalUser localUser { get { return Active.localUser; } }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
	}
}

namespace UnityEngine.UI
{
	public class Toggle : Behaviour { public bool isOn; }
	public class Text : Behaviour { public string text = ""; }
	public class GraphicRaycaster : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	public class EventTrigger : Behaviour { }
}
