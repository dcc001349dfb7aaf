// Builds the few objects a test needs as the game joins them: the managers on gameController, the
// camera and the menu, and scripts wired to those managers as the scenes wire them.
using System;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

static class World
{
	static GameObject controller;

	static readonly Type[] managers = { typeof (soundManager), typeof (levelManager), typeof (scoreManager), typeof (bulletManager),
		typeof (bulletCharacters), typeof (bulletTime), typeof (cameraGunShake), typeof (menuManager), typeof (enableFire) };

	/// <summary>A new scene: the build runs as the scene loads, then one frame starts the scripts.</summary>
	public static void Scene (Action build = null)
	{
		Engine.Reset ();
		Debug.unityLogger.logEnabled = false;
		UnityEngine.Random.InitState (7);
		Engine.Load (() => {
			new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
			controller = new GameObject ("gameController");
			foreach (Type t in managers) controller.AddComponent (t);
			foreach (Type t in managers) Wire (controller.GetComponent (t));
			Add<menuControlsMain_home> ("menuGUI_home").gameObject.AddComponent<Animator> ();
			if (build != null) build ();
		});
		Engine.Frames (1);
	}

	public static T Get<T> () { return controller.GetComponent<T> (); }

	/// <summary>A script on a new object, its managers set and its engine parts filled with placeholders.</summary>
	public static T Add<T> (string name) where T : Component { return Wire (new GameObject (name).AddComponent<T> ()); }

	public static T Wire<T> (T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public))
			if (f.GetValue (script) == null && Array.IndexOf (managers, f.FieldType) >= 0) f.SetValue (script, controller.GetComponent (f.FieldType));
		return Engine.Placeholders (script);
	}

	public static GameObject Body (string name, Vector3 position, string tag = "Untagged")
	{
		var go = new GameObject (name) { tag = tag };
		go.transform.position = position;
		go.AddComponent<Rigidbody> ();
		go.AddComponent<SphereCollider> ();
		return go;
	}

	/// <summary>The engine's OnCollisionEnter: the other object touches the target's near side, facing back.</summary>
	public static void Hit (Component target, GameObject other)
	{
		target.gameObject.SendMessage ("OnCollisionEnter", new Collision (other, target.transform.position - Vector3.forward * 0.5f, -Vector3.forward));
	}

	public static bool Played (string clip) { return AudioSource.log.Contains (clip); }
}
