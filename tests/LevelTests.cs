/*
 * Tests the end of a level and what it saves, plus the ways a level fails or passes: eaten tins,
 * sharks, bottles, the bandit and dynamite. LevelScene sets the stage and level numbers on the
 * levelManager and registers builders for stage1_1 to stage2_12. Loading a level then creates an
 * object with its name, and Application.loadedLevelName is set to match. Results are read from
 * PlayerPrefs keys such as stage1_3star for the medal and stage1_4 for an unlock. Menu results
 * come from the home menu animator after seventy frames.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Looks the home menu up on every read, so it follows the current scene.
	/// </summary>
	static menuControlsMain_home Menu { get { return GameObject.Find ("menuGUI_home").GetComponent<menuControlsMain_home> (); } }
	static levelManager Level { get { return World.Get<levelManager> (); } }

	static void LevelScene (int stage, int level)
	{
		World.Scene (() => {
			World.Get<levelManager> ().stageNumber = stage;
			World.Get<levelManager> ().levelNumber = level;
			for (int s = 1; s <= 2; s++)
				for (int l = 1; l <= 12; l++) {
					string name = "stage" + s + "_" + l;
					// name is declared inside the loop, so each lambda captures its own variable.
					// One shared variable would make every builder create the last name.
					Engine.scenes[name] = () => new GameObject (name);
				}
		});
		Application.loadedLevelName = "stage" + stage + "_" + level;
	}

	[Fact]
	public void EndingALevelSavesTheMedalUnlocksTheNextAndShowsTheRating ()
	{
		LevelScene (1, 3);
		Assert.True (Level.gameplayHasStarted);
		World.Get<scoreManager> ().addScore (550);
		// After 550 points, ending with oScore gives gold for stage1_3 and unlocks stage1_4. The
		// second call with 0 is expected to leave that gold in place.
		Level.endLevel (Level.oScore);
		Level.endLevel (0);
		Assert.Equal ("gold", PlayerPrefs.GetString ("stage1_3star"));
		Assert.Equal ("gold", PlayerPrefs.GetString ("level3StarRating1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("stage1_4"));
		Assert.True (Level.levelPassed && !Level.gameplayHasStarted);

		Engine.Frames (70);
		Assert.Equal (0f, World.Get<menuManager> ().gameplayGUI.alpha);
		// Gold shows as starRating 3 and enables the next-level button. nextLevel sets levelOut,
		// and levelOutAction loads stage1_4.
		Assert.Equal (3, GameObject.Find ("menuGUI_home").GetComponent<Animator> ().GetInteger ("starRating"));
		Assert.True (Menu.nextLevelButton.activeSelf);

		Menu.nextLevel ();
		Assert.True (GameObject.Find ("menuGUI_home").GetComponent<Animator> ().GetBool ("levelOut"));
		Menu.levelOutAction ();
		Assert.Equal ("stage1_4", Application.loadedLevelName);
	}

	[Fact]
	public void LevelTwelveUnlocksTheNextStageAndFullStagesEarnTheirUltimate ()
	{
		LevelScene (1, 12);
		// Levels 1 to 11 are gold and level 12 ends on 300 points for silver. The stage is then
		// expected to earn the silver and bronze ultimates but not gold, and stage2_1 unlocks.
		for (int l = 1; l < 12; l++) PlayerPrefs.SetString ("stage1_" + l + "star", "gold");
		Level.endLevel (300);
		Assert.Equal ("silver", PlayerPrefs.GetString ("stage1_12star"));
		Assert.Equal (1, PlayerPrefs.GetInt ("stage2_1"));
		Assert.Equal ("yes", PlayerPrefs.GetString ("stage1silverUltimate"));
		Assert.Equal ("yes", PlayerPrefs.GetString ("stage1bronzeUltimate"));
		Assert.Equal ("", PlayerPrefs.GetString ("stage1goldUltimate"));

		Engine.Frames (70);
		Menu.nextLevel ();
		Menu.levelOutAction ();
		Assert.Equal ("stage2_1", Application.loadedLevelName);
	}

	[Fact]
	public void AFailedLevelUnlocksNothingAndRetryReloadsIt ()
	{
		LevelScene (1, 2);
		// Fifty points fail level 2: nothing is unlocked or saved, starRating stays 0 and
		// nextLevel does nothing. retryLevel followed by levelOutAction reloads stage1_2.
		World.Get<scoreManager> ().addScore (50);
		Level.endLevel (Level.oScore);
		Engine.Frames (70);
		Assert.True (Level.levelHasEnded);
		Assert.False (Level.levelPassed);
		Assert.False (PlayerPrefs.HasKey ("stage1_3") || PlayerPrefs.HasKey ("stage1_2star"));
		Assert.Equal (0, GameObject.Find ("menuGUI_home").GetComponent<Animator> ().GetInteger ("starRating"));
		Assert.False (Menu.nextLevelButton.activeSelf);

		Menu.nextLevel ();
		Assert.False (GameObject.Find ("menuGUI_home").GetComponent<Animator> ().GetBool ("levelOut"));
		Menu.retryLevel ();
		Menu.levelOutAction ();
		Assert.Equal ("stage1_2", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("stage1_2"));
	}

	[Fact]
	public void EatenTinsFailLevelsThatMustNotLoseThem ()
	{
		biteMe shark = null;
		mouthSensor mouth = null;
		World.Scene (() => {
			shark = World.Add<biteMe> ("shark");
			mouth = World.Add<mouthSensor> ("mouth");
		});
		GameObject tin = World.Body ("tin", Vector3.zero, "tin");
		// The shark eating a tin destroys it without ending the level. With dontLoseTins set, a
		// tin reaching the mouth sensor ends the level as lost.
		shark.SendMessage ("OnTriggerEnter", tin.GetComponent<Collider> ());
		Assert.True (tin == null);
		Assert.False (Level.levelHasEnded);

		Level.dontLoseTins = true;
		mouth.SendMessage ("OnTriggerEnter", World.Body ("tin2", Vector3.zero, "tin").GetComponent<Collider> ());
		Assert.True (Level.lostTins && Level.levelHasEnded && !Level.levelPassed);
	}

	[Fact]
	public void SharksBiteBreachAndTakeTinsOnTheirWayOut ()
	{
		biteMeOnly only = null;
		biteMeTin tinBiter = null;
		biteMeJetti jetti = null;
		World.Scene (() => {
			only = World.Add<biteMeOnly> ("sharkOnly");
			tinBiter = World.Add<biteMeTin> ("sharkTin");
			jetti = World.Add<biteMeJetti> ("sharkJetti");
		});
		only.SendMessage ("OnTriggerEnter", World.Body ("wave", Vector3.zero, "breach").GetComponent<Collider> ());
		Assert.True (only.sharkAnim.GetBool ("breach"));
		Assert.True (World.Played ("sharkBreachFX"));

		// The tin biter keeps the tin while it is inside the trigger and destroys it on exit.
		GameObject tin = World.Body ("tin", Vector3.zero, "tin");
		tinBiter.SendMessage ("OnTriggerEnter", tin.GetComponent<Collider> ());
		Assert.False (tin == null);
		tinBiter.SendMessage ("OnTriggerExit", tin.GetComponent<Collider> ());
		Assert.True (tin == null);

		Level.dontLoseTins = true;
		jetti.SendMessage ("OnTriggerEnter", World.Body ("jetti", Vector3.zero, "jetti").GetComponent<Collider> ());
		Assert.True (Level.levelHasEnded);
	}

	[Fact]
	public void BrokenBottlesCostPointsAndJacksFailsTheLevel ()
	{
		bottleHit jack = null;
		World.Scene (() => {
			jack = World.Add<bottleHit> ("jack");
			jack.bottleIsJack = true;
			jack.bottleEndsLevel = true;
		});
		// Breaking the jack bottle takes 500 of the 600 points, leaving 100. It ends the level
		// only once dontKillJack is set.
		World.Get<scoreManager> ().addScore (600);
		jack.SendMessage ("OnJointBreak", 10f);
		Assert.Equal (100, Level.oScore);
		Assert.False (Level.levelHasEnded);

		Level.dontKillJack = true;
		jack.SendMessage ("OnJointBreak", 10f);
		Assert.True (Level.jackIsDead && Level.levelHasEnded && !Level.levelPassed);
		Assert.True (World.Played ("bottleSmash1"));
	}

	[Fact]
	public void TheBanditIsSavedOrLost ()
	{
		destroyThis bandit = null;
		banditShotDetect shot = null;
		jointBreakChilli chilli = null;
		World.Scene (() => {
			bandit = World.Add<destroyThis> ("bandit");
			bandit.gameObject.AddComponent<AudioSource> ();
			shot = World.Add<banditShotDetect> ("banditBody");
			chilli = World.Add<jointBreakChilli> ("chilliRope");
		});
		World.Hit (shot, World.Body ("b", Vector3.zero, "bulletNinja"));
		Assert.True (shot.banditAnim.GetBool ("georgeDead"));
		chilli.SendMessage ("OnJointBreak", 5f);
		Assert.True (chilli.banditAnim.GetBool ("chilliDead"));

		World.Get<scoreManager> ().addScore (200);
		// With one tin left, saving the bandit records it but does not end the level. At zero tins
		// the level passes on 200 points, earning bronze for stage1_1.
		Level.tinsRemaining = 1;
		bandit.SendMessage ("banditSaved");
		Assert.True (Level.banditIsSaved);
		Assert.False (Level.levelHasEnded);
		Level.tinsRemaining = 0;
		bandit.SendMessage ("nedThankingyouFX");
		bandit.SendMessage ("banditSaved");
		Assert.True (Level.levelPassed);
		Assert.Equal ("bronze", PlayerPrefs.GetString ("stage1_1star"));

		bandit.SendMessage ("destroyThisNow");
		Assert.False (bandit.objectToKill.activeSelf);
	}

	[Fact]
	public void DynamiteCountsDownBlowsUpAndGoesWithItsParticles ()
	{
		dynamiteCountdown dynamite = null;
		destroyDynamiteNow sparks = null;
		dynamiteDetector detector = null;
		jointBreakAction rope = null;
		GameObject crate = null;
		World.Scene (() => {
			dynamite = World.Add<dynamiteCountdown> ("dynamite");
			dynamite.gameObject.AddComponent<AudioSource> ();
			dynamite.dExplosionRadius = 2;
			crate = World.Body ("crate", new Vector3 (1, 0, 0));
			sparks = World.Add<destroyDynamiteNow> ("sparks");
			sparks.gameObject.AddComponent<ParticleSystem> ();
			sparks.dynamiteObject = dynamite.gameObject;
			detector = World.Add<dynamiteDetector> ("detector");
			rope = World.Add<jointBreakAction> ("rope");
			rope.tincan = World.Body ("ropeTin", new Vector3 (9, 0, 0)).GetComponent<Rigidbody> ();
			rope.tincan.transform.parent = rope.transform;
			rope.dynamite = World.Body ("ropeDynamite", new Vector3 (9, 0, 0)).GetComponent<Rigidbody> ();
			rope.dynamite.transform.parent = rope.transform;
			rope.canForce = 3;
		});
		// The countdown animator starts at speed 0.5. The radius-2 explosion reaches the crate one
		// unit away and pushes it along +x.
		Assert.Equal (0.5f, dynamite.dynamiteAnim.GetFloat ("countdownSpeed"));
		dynamite.lightfuse ();
		dynamite.dynamiteExplode ();
		Assert.True (crate.GetComponent<Rigidbody> ().velocity.x > 0);
		Assert.True (World.Played ("explosion"));

		detector.SendMessage ("OnTriggerEnter", dynamite.gameObject.AddComponent<SphereCollider> ());
		Assert.Equal (1, detector.dynamiteCounted);

		// Breaking the rope unparents the tin and dynamite and gives the tin an upward velocity
		// equal to canForce, 3.
		rope.SendMessage ("OnJointBreak", 20f);
		Assert.Null (rope.tincan.transform.parent);
		Assert.Null (rope.dynamite.transform.parent);
		Assert.Equal (3f, rope.tincan.velocity.y, 3);

		// Seventy frames later the dynamite object is expected to be gone.
		Engine.Frames (70);
		Assert.True (dynamite == null);
	}
}
