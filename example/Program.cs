// The start: a short host that does the engine's part on the stand-in in stubs/. It builds the
// main menu and the level scenes in code with the game's own scripts, sends the engine's messages
// (swipes, collisions, animation events), runs frames, and prints what happened.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Main is the only entry point; it loads the menu and two levels in turn, and reads each scene's
/// managers from the newest controller.
/// </summary>
static class Program
{
	/// <summary>
	/// Each Controller call sets this to the newest scene's gameController, so after a level loads
	/// Main reads that level's managers rather than the menu's.
	/// </summary>
	static GameObject controller;

	// The managers every scene keeps on the one object named gameController.
	static GameObject Controller (int stage, int level)
	{
		// Tagged MainCamera so that Camera.main, which cameraGunShake shakes, finds it.
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		controller = new GameObject ("gameController");
		foreach (Type t in new[] { typeof (soundManager), typeof (levelManager), typeof (scoreManager), typeof (bulletManager),
				typeof (bulletCharacters), typeof (bulletTime), typeof (cameraGunShake), typeof (menuManager), typeof (enableFire) })
			Engine.Placeholders (controller.AddComponent (t));
		var lManager = controller.GetComponent<levelManager> ();
		// endLevel builds its PlayerPrefs keys from these: stage 1, level 1 saves stage1_1star and
		// unlocks stage1_2, while level 12 unlocks the next stage's first level.
		lManager.stageNumber = stage;
		lManager.levelNumber = level;
		// levelManager.playStarRating looks this object up by the name menuGUI_home and sets
		// starRating on its Animator, so it needs both this name and the Animator added below.
		var menu = Engine.Placeholders (new GameObject ("menuGUI_home").AddComponent<menuControlsMain_home> ());
		menu.gameObject.AddComponent<Animator> ();
		// This is wired by hand, like enableFire's managers in Level, since the placeholders cover
		// only engine parts.
		menu.sManager = controller.GetComponent<soundManager> ();
		return controller;
	}

	static void MainMenu ()
	{
		Controller (1, 1);
		new GameObject ("barrelsCenter").AddComponent<Rigidbody2D> ();
		// Main later finds the detector by the name touch to feed it swipes.
		Engine.Placeholders (new GameObject ("stageBarrel").AddComponent<barrelSwipe> ()).gestures = new GameObject ("touch").AddComponent<SwipeDetector> ();
	}

	static void Level (int stage, int level)
	{
		Controller (stage, level);
		var fire = controller.GetComponent<enableFire> ();
		fire.bManager = controller.GetComponent<bulletManager> ();
		fire.bTime = controller.GetComponent<bulletTime> ();
		fire.breakFromParent = true;
		var lManager = controller.GetComponent<levelManager> ();
		// The level ends when the bandit is saved, which Main triggers by sending banditSaved.
		lManager.saveBanditGame = true;
		// These are the medal thresholds for endLevel: a final score of 200 is below goldScore 300
		// but reaches silverScore 200, so it earns silver, and a score under 100 earns nothing.
		lManager.bronzeScore = 100; lManager.silverScore = 200; lManager.goldScore = 300;

		// As a prefab the bullet stays out of the scene; bulletManager clones it, with its tag,
		// body and collider, for each shot.
		var bullet = Engine.Prefab (new GameObject ("bulletStandard") { tag = "bulletStandard" });
		bullet.AddComponent<Rigidbody> ();
		bullet.AddComponent<SphereCollider> ().radius = 0.05f;
		var bManager = controller.GetComponent<bulletManager> ();
		// bulletManager picks prefabs by type index, and 0 is the standard bullet.
		bManager.bulletPrefabs = new[] { bullet };
		new GameObject ("gun").AddComponent<findController> ();
		for (int i = 0; i < 2; i++) {
			var tin = new GameObject ("tin" + i) { tag = "tin" };
			// tin0 sits at x -0.5 and tin1 at x 0.5, both 8 units along z; Main finds them by
			// these names.
			tin.transform.position = new Vector3 (i - 0.5f, 1f, 8f);
			tin.AddComponent<SphereCollider> ();
			var target = Engine.Placeholders (tin.AddComponent<targetCollision> ());
			target.tinRigidBody = tin.AddComponent<Rigidbody> ();
		}
		var ground = Engine.Placeholders (new GameObject ("ground") { tag = "ground" }.AddComponent<groundCollision> ());
		ground.gameObject.AddComponent<AudioSource> ();
		var bandit = Engine.Placeholders (new GameObject ("bandit").AddComponent<destroyThis> ());
		bandit.lManager = lManager;
		bandit.gameObject.AddComponent<AudioSource> ();
	}

	static void Main ()
	{
		// Silences Debug.Log, and with it the scripts' print calls such as bulletManager's gun not
		// loaded.
		Debug.unityLogger.logEnabled = false;
		Engine.scenes["mainMenu_v1"] = MainMenu;
		for (int s = 1; s <= 3; s++)
			for (int l = 1; l <= 12; l++) {
				// These are copies of the loop variables, so each lambda builds its own stage and
				// level instead of the values the loops end on.
				int stage = s, level = l;
				Engine.scenes["stage" + s + "_" + l] = () => Level (stage, level);
			}

		Application.LoadLevel ("mainMenu_v1");
		Engine.Frames (2);
		Say ("main menu open");
		var menu = GameObject.Find ("menuGUI_home").GetComponent<menuControlsMain_home> ();
		menu.goToMenu ("playMenu");
		var touch = GameObject.Find ("touch").GetComponent<SwipeDetector> ();
		// The swipe runs in screen points from y 300 up to y 700; the next swipe reverses it.
		touch.Swipe (new Vector2 (200, 300), new Vector2 (200, 700));
		Engine.Frames (40);
		Say ("swiped the stage barrel up: stage " + menu.stageSelect);
		touch.Swipe (new Vector2 (200, 700), new Vector2 (200, 300));
		Engine.Frames (40);
		menu.switchStageBarrel ();
		Say ("swiped it back down: stage " + menu.stageSelect);
		menu.loadLevel1 ("stage1_1");
		Load (menu, "stage1_1");

		var gun = GameObject.Find ("gun").GetComponent<findController> ();
		var tins = new[] { "tin0", "tin1" }.Select (GameObject.Find).ToArray ();
		foreach (GameObject tin in tins) {
			gun.firebullet (0);
			gun.eFireSafetyOff ("standard");
			Engine.Frames (20);
			Say ("fired a bullet: game speed " + Time.timeScale.ToString ("0.0"));
			// bulletManager names each bullet with bulletsFired before raising it, so the count
			// minus one names the newest: the first shot is bullet0 and leaves the count at 1. Two
			// shots never reach the wrap at six.
			GameObject bullet = GameObject.Find ("bullet" + (controller.GetComponent<bulletManager> ().bulletsFired - 1));
			// The hit lands half a unit in front of the tin, on the gun's side, with the normal
			// facing back along -z.
			tin.SendMessage ("OnCollisionEnter", new Collision (bullet, tin.transform.position - Vector3.forward * 0.5f, -Vector3.forward));
			gun.eFireSafetyOn ("standard");
			Engine.Frames (20);
			// Then the tin lands: a collision with the ground object, normal pointing up.
			tin.SendMessage ("OnCollisionEnter", new Collision (GameObject.Find ("ground"), tin.transform.position, Vector3.up));
			Say (tin.name + " hit, fell on the ground: score " + controller.GetComponent<levelManager> ().oScore + ", tin moving at " + tin.GetComponent<Rigidbody> ().velocity);
		}
		GameObject.Find ("bandit").SendMessage ("banditSaved");
		// These frames let the level-end sequence play out before the results are read.
		Engine.Frames (70);
		var lManager = controller.GetComponent<levelManager> ();
		// The menu's starRating is the medal's index plus one, 1 for bronze to 3 for gold, and 0
		// when the level failed.
		Say ("bandit saved, level ended: medal " + PlayerPrefs.GetString ("stage1_1star") + ", stars on the menu "
			+ GameObject.Find ("menuGUI_home").GetComponent<Animator> ().GetInteger ("starRating")
			+ ", stage1_2 unlocked " + (PlayerPrefs.GetInt ("stage1_2") == 1));

		GameObject.Find ("menuGUI_home").GetComponent<menuControlsMain_home> ().backToMainMenuIntro ();
		Engine.Frames (2);
		Say ("back in the main menu");
		menu = GameObject.Find ("menuGUI_home").GetComponent<menuControlsMain_home> ();
		menu.levelLoadOutro ("stage1_2");
		Load (menu, "stage1_2");
		// Distinct lists each logged sound once.
		Say ("sounds played: " + string.Join (", ", AudioSource.log.Distinct ()));
	}

	// After the level's button, the outro's animation event loads it through the preloader.
	static void Load (menuControlsMain_home menu, string level)
	{
		menu.loadLevel ();
		Engine.Frames (30);
		Say ("preloading " + level + ": " + menu.loadProgress + "%");
		menu.ActivateScene ();
		Engine.Frames (2);
	}

	static void Say (string line)
	{
		// Each line is prefixed with the scene loaded at the time.
		Console.WriteLine ("[" + Application.loadedLevelName + "] " + line);
	}
}
