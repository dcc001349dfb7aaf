/*
 * Tests the game's collision scripts (tin targets, heavy tins, fence, ground, the mid-air trigger
 * and the bonus ring) by building a small scene with World, then driving collisions and triggers
 * by hand and checking score, bullets, spawned prefabs, velocities and sounds. World.Body makes
 * tagged objects with a Rigidbody and SphereCollider, and World.Hit sends OnCollisionEnter with
 * the contact half a unit in front of the target. Each test starts its own scene, so state from
 * earlier tests does not carry over.
 */
using UnityEngine;
using Xunit;

public class TargetTests
{
	/// <summary>
	/// Shared by all tests and reassigned by each TinScene call; this works only because World
	/// disables parallel test runs.
	/// </summary>
	static targetCollision tin;

	/// <summary>
	/// Sets explodeTinNum to 1 so that one blast is expected to bring explodeTinsRemaining to 0.
	/// </summary>
	static void TinScene (bool explosive = false)
	{
		// Built inside the scene's build step so the scripts exist before the single startup frame
		// runs them.
		World.Scene (() => {
			GameObject go = World.Body ("tin", new Vector3 (0, 1.1f, 8), "tin");
			// Wire fills only null public manager fields and placeholders, so the tin's Rigidbody
			// is set by hand on the next line.
			tin = World.Wire (go.AddComponent<targetCollision> ());
			tin.tinRigidBody = go.GetComponent<Rigidbody> ();
			tin.explosive = explosive;
			World.Get<levelManager> ().explodeTinNum = 1;
		});
	}

	[Fact]
	public void BulletHitsTinScoresPushesAndRemovesBullet ()
	{
		TinScene ();
		World.Get<bulletCharacters> ().backwardForceStandard = 2;
		World.Get<bulletTime> ().BulSpeedCurrent = 0.2f;
		// Hit puts the contact at the tin's position minus half a unit on z, giving (0, 1.1, 7.5),
		// where the shot decal is expected.
		GameObject bullet = World.Body ("bullet0", Vector3.zero, "bulletStandard");
		World.Hit (tin, bullet);

		Assert.Equal (100, World.Get<levelManager> ().oScore);
		// Unity's overloaded == reports a destroyed object as null.
		Assert.True (bullet == null);
		Assert.Equal (new Vector3 (0, 1.1f, 7.5f), GameObject.Find ("shotPrefab(Clone)").transform.position);
		Assert.NotNull (GameObject.Find ("smokePrefab(Clone)"));
		// (normal -1 + backward 2) times the slow-motion compensation (1 - 0.2) * 2.
		Assert.Equal (1.6f, tin.tinRigidBody.velocity.z, 3);
	}

	[Fact]
	public void OnlyTheFirstHitBeforeTheGroundScores ()
	{
		TinScene ();
		World.Hit (tin, World.Body ("b1", Vector3.zero, "bulletNinja"));
		World.Hit (tin, World.Body ("b2", Vector3.zero, "bulletTwister"));
		Assert.Equal (100, World.Get<levelManager> ().oScore);

		World.Hit (tin, World.Body ("shelf", Vector3.zero, "static"));
		World.Hit (tin, World.Body ("b3", Vector3.zero, "bulletBoomer"));
		Assert.Equal (200, World.Get<levelManager> ().oScore);

		World.Hit (tin, World.Body ("floor", Vector3.zero, "ground"));
		World.Hit (tin, World.Body ("shelf2", Vector3.zero, "static"));
		World.Hit (tin, World.Body ("b4", Vector3.zero, "bulletStandard"));
		Assert.Equal (200, World.Get<levelManager> ().oScore);
	}

	[Fact]
	public void BulletRemovalFollowsEachBulletsRules ()
	{
		TinScene ();
		GameObject strong = World.Body ("s", Vector3.zero, "bulletStrongman");
		World.Get<bulletCharacters> ().strongmanKillBullet = false;
		World.Hit (tin, strong);
		GameObject boomer = World.Body ("b", Vector3.zero, "bulletBoomer");
		World.Hit (tin, boomer);
		GameObject ninja = World.Body ("n", Vector3.zero, "bulletNinja");
		World.Get<bulletCharacters> ().ninjaKillBullet = true;
		World.Hit (tin, ninja);
		Assert.False (strong == null);
		Assert.False (boomer == null);
		Assert.False (ninja == null);
		Engine.Frames (6, 0.01f);
		Assert.True (ninja == null);
	}

	[Fact]
	public void ExplodingBulletScoresItsFirstHit ()
	{
		TinScene ();
		World.Hit (tin, World.Body ("e", Vector3.zero, "bulletExploding"));
		Assert.Equal (100, World.Get<levelManager> ().oScore);
	}

	[Fact]
	public void ExplosiveTinBlowsUpPushesNeighboursAndResets ()
	{
		TinScene (true);
		// Sits 0.5 along x from the tin, inside the radius of 2, so the blast is expected to push
		// it toward +x.
		GameObject neighbour = World.Body ("neighbour", new Vector3 (0.5f, 1.1f, 8), "tin");
		tin.explosiveRadius = 2;
		tin.explosivePower = 10;
		World.Get<bulletTime> ().BulSpeedCurrent = 0.2f;
		World.Hit (tin, World.Body ("b", Vector3.zero, "bulletStandard"));

		Assert.False (tin.gameObject.activeSelf);
		Assert.Equal (0, World.Get<levelManager> ().explodeTinsRemaining);
		Assert.True (neighbour.GetComponent<Rigidbody> ().velocity.x > 0);
		Assert.True (World.Played ("explosionGood"));

		// resetTin(true) is expected to reactivate the tin and return it to its start position.
		Engine.Frames (5);
		tin.resetTin (true);
		Assert.True (tin.gameObject.activeSelf);
		Assert.Equal (new Vector3 (0, 1.1f, 8), tin.transform.position);
		// The slow-motion compensation strengthens each blast, not the tin's setting.
		World.Hit (tin, World.Body ("e", Vector3.zero, "bulletExploding"));
		Assert.Equal (10f, tin.explosivePower);
	}

	[Fact]
	public void HeavyTinUsesItsOwnTwisterMultipliers ()
	{
		// Built without TinScene, so the shared tin field plays no part here.
		targetCollisionHeavy heavy = null;
		World.Scene (() => {
			GameObject go = World.Body ("heavyTin", new Vector3 (0, 1, 8), "tin");
			heavy = World.Wire (go.AddComponent<targetCollisionHeavy> ());
			heavy.tinRigidBody = go.GetComponent<Rigidbody> ();
		});
		// With upwardForceTwister at 1, a y velocity of 5 is expected, coming from the heavy tin's
		// own multipliers.
		World.Get<bulletCharacters> ().upwardForceTwister = 1;
		World.Hit (heavy, World.Body ("t", Vector3.zero, "bulletTwister"));
		Assert.Equal (100, World.Get<levelManager> ().oScore);
		Assert.Equal (5f, heavy.tinRigidBody.velocity.y, 3);

		// As with the ordinary tin, a ground touch followed by a static touch still leaves the tin
		// unable to score.
		World.Hit (heavy, World.Body ("floor", Vector3.zero, "ground"));
		World.Hit (heavy, World.Body ("shelf", Vector3.zero, "static"));
		World.Hit (heavy, World.Body ("e", Vector3.zero, "bulletExploding"));
		Assert.Equal (100, World.Get<levelManager> ().oScore);

		// Repeats the blast check: slow-motion compensation must not change the stored
		// explosivePower.
		heavy.explosive = true;
		heavy.explosivePower = 10;
		World.Get<bulletTime> ().BulSpeedCurrent = 0.2f;
		World.Hit (heavy, World.Body ("b", Vector3.zero, "bulletStandard"));
		heavy.resetTin (true);
		World.Hit (heavy, World.Body ("e2", Vector3.zero, "bulletExploding"));
		Assert.Equal (10f, heavy.explosivePower);
	}

	[Fact]
	public void FenceTakesDecalsAndRemovesBulletsByType ()
	{
		fenceCollision fence = null;
		World.Scene (() => { fence = World.Add<fenceCollision> ("fence"); fence.gameObject.AddComponent<AudioSource> (); });
		GameObject standard = World.Body ("s", Vector3.zero, "bulletStandard");
		World.Hit (fence, standard);
		Assert.True (standard == null);
		Assert.NotNull (GameObject.Find ("shotPrefab(Clone)"));

		// The split half hangs under a parent, and a fence hit is expected to destroy that whole
		// parent.
		GameObject split = new GameObject ("splitParent");
		GameObject half = World.Body ("half", Vector3.zero, "bulletSplit");
		half.transform.parent = split.transform;
		World.Hit (fence, half);
		Assert.True (split == null);

		// Ninja bullets survive a fence hit and leave ninja smoke instead of being removed.
		GameObject ninja = World.Body ("n", Vector3.zero, "bulletNinja");
		World.Hit (fence, ninja);
		Assert.False (ninja == null);
		Assert.NotNull (GameObject.Find ("ninjaSmokePrefab(Clone)"));
	}

	[Fact]
	public void ExplodingBulletOnFenceAndExplodingTinOnGroundBlowUp ()
	{
		fenceCollision fence = null;
		groundCollision ground = null;
		GameObject near = null;
		World.Scene (() => {
			fence = World.Add<fenceCollision> ("fence");
			fence.gameObject.AddComponent<AudioSource> ();
			ground = World.Add<groundCollision> ("ground");
			ground.gameObject.AddComponent<AudioSource> ();
			// The fence contact is at (0, 0, -0.5), so this body lies 0.6 further along -z and
			// should be pushed that way.
			near = World.Body ("near", new Vector3 (0, 0, -1.1f));
		});
		// The blast shakes the camera. It must have moved after 3 frames and be back at this
		// position 40 frames later.
		Vector3 camera = Camera.main.transform.position;
		World.Hit (fence, World.Body ("e", Vector3.zero, "bulletExploding"));
		Assert.True (near.GetComponent<Rigidbody> ().velocity.z < 0);
		Engine.Frames (3);
		Assert.NotEqual (camera, Camera.main.transform.position);
		Engine.Frames (40);
		Assert.Equal (camera, Camera.main.transform.position);
		// Blasts under slow motion must leave both explodePower settings at 25.
		World.Get<bulletTime> ().BulSpeedCurrent = 0.2f;
		World.Hit (fence, World.Body ("e2", Vector3.zero, "bulletExploding"));
		World.Hit (ground, World.Body ("e3", Vector3.zero, "bulletExploding"));
		Assert.Equal (25f, fence.explodePower);
		Assert.Equal (25f, ground.explodePower);

		GameObject explodingTin = World.Body ("xt", Vector3.zero, "explodingTin");
		World.Hit (ground, explodingTin);
		Assert.False (explodingTin.activeSelf);
		Assert.NotNull (GameObject.Find ("explodePrefab(Clone)"));
	}

	[Fact]
	public void MidAirShotScoresUntilTheTinTouchesGround ()
	{
		midAirTrigger trigger = null;
		bonusControl bonus = null;
		World.Scene (() => {
			trigger = World.Add<midAirTrigger> ("tinTrigger");
			bonus = World.Add<bonusControl> ("ring");
		});
		GameObject bullet = World.Body ("b", Vector3.zero, "bulletStandard");
		// Calls the trigger as the engine would. A mid-air bullet is expected to give 250 points
		// and play cheering.
		trigger.SendMessage ("OnTriggerEnter", bullet.GetComponent<Collider> ());
		Assert.Equal (250, World.Get<levelManager> ().oScore);
		Assert.True (World.Played ("cheering"));

		// A "targetGround" object entering the trigger ends mid-air scoring, so the repeated
		// bullet adds nothing.
		trigger.SendMessage ("OnTriggerEnter", World.Body ("g", new Vector3 (9, 9, 9), "targetGround").GetComponent<Collider> ());
		trigger.SendMessage ("OnTriggerEnter", bullet.GetComponent<Collider> ());
		Assert.Equal (250, World.Get<levelManager> ().oScore);

		// Entering the ring twice adds 50 only once (250 to 300) and sets the ring animator's
		// "bonus" flag.
		Collider box = World.Body ("bonusBox", new Vector3 (9, 9, 9)).GetComponent<Collider> ();
		bonus.SendMessage ("OnTriggerEnter", box);
		bonus.SendMessage ("OnTriggerEnter", box);
		Assert.Equal (300, World.Get<levelManager> ().oScore);
		Assert.True (bonus.ringAnim.GetBool ("bonus"));
	}
}
