/*
 * Exercises creature behaviour built inside World.Scene: hand rigs whose hands rise on a timer
 * until their joints break, an arm that rises only during play and drops when shot, a shark that
 * dives after a set number of joint breaks, a cart stopped and restarted by a bumper, a gate that
 * toggles a target spot, and cow and octopus reactions. Each test drives its objects with
 * SendMessage, World.Hit or Engine.Frames. It then reads animator flags, enabled states and played
 * sounds. Reflection on numbered fields lets one helper wire rigs of any size.
 */
using UnityEngine;
using Xunit;

public class CreatureTests
{
	/// <summary>
	/// Builds a rig of type T and fills its numbered fields by reflection. For each i from 1 to
	/// count, the field jointbreak plus the two-digit number gets a new jointBreakHand, and the
	/// animator in the matching hand field is disabled, so every hand starts lowered. T must
	/// declare both fields for every number up to count, or GetField returns null and the call
	/// throws.
	/// </summary>
	static T Hands<T> (int count) where T : Component
	{
		T hands = World.Add<T> ("hands");
		for (int i = 1; i <= count; i++) {
			// The "00" format pads to two digits, so 9 becomes "09" and 12 stays "12", matching
			// field names such as jointbreak09 and hand12.
			string n = i.ToString ("00");
			typeof (T).GetField ("jointbreak" + n).SetValue (hands, World.Add<jointBreakHand> ("joint" + n));
			((Animator)typeof (T).GetField ("hand" + n).GetValue (hands)).enabled = false;
		}
		return hands;
	}

	/// <summary>
	/// Reads the animator in the field hand plus the two-digit index from whichever rig is passed;
	/// index 3 reads hand03.
	/// </summary>
	static Animator Hand (Component hands, int i) { return (Animator)hands.GetType ().GetField ("hand" + i.ToString ("00")).GetValue (hands); }

	[Fact]
	public void HandsWhoseJointsHoldRiseOnTheTimerAndNoneOnceAllBroke ()
	{
		handController hands = null;
		handController2 hands2 = null;
		World.Scene (() => {
			hands = Hands<handController> (9);
			hands2 = Hands<handController2> (12);
		});
		// After five one-second frames the first hand is still lowered. Three more frames are
		// expected to raise at least one of the nine, and the test only counts how many rose, not
		// which.
		Engine.Frames (5, 1f);
		Assert.False (Hand (hands, 1).enabled);
		Engine.Frames (3, 1f);
		int raised = 0;
		for (int i = 1; i <= 9; i++) if (Hand (hands, i).enabled) raised++;
		Assert.True (raised > 0);

		// Breaks every joint of the nine-hand rig and lowers its hands. It then points
		// jointbreak01 to jointbreak11 of the twelve-hand rig at the first rig's broken joint,
		// while jointbreak12 keeps its own. Every hand is lowered first, so the final loop expects
		// hand i of hands2 to be enabled exactly when i == 12.
		for (int i = 1; i <= 12; i++) {
			if (i <= 9) {
				((Component)typeof (handController).GetField ("jointbreak" + i.ToString ("00")).GetValue (hands)).SendMessage ("OnJointBreak", 1f);
				Hand (hands, i).enabled = false;
			}
			if (i < 12) hands2.GetType ().GetField ("jointbreak" + i.ToString ("00")).SetValue (hands2, hands.jointbreak01);
			Hand (hands2, i).enabled = false;
		}
		Engine.Frames (10, 1f);
		for (int i = 1; i <= 12; i++) {
			if (i <= 9) Assert.False (Hand (hands, i).enabled);
			Assert.Equal (i == 12, Hand (hands2, i).enabled);
		}
	}

	[Fact]
	public void ArmsRiseAtRandomInPlayAndDropWhenShot ()
	{
		armControl arm = null;
		collisionDetect shotArm = null;
		handControl hand = null;
		World.Scene (() => {
			arm = World.Add<armControl> ("arm");
			shotArm = World.Add<collisionDetect> ("armCollider");
			shotArm.armAnim = arm.armAnim;
			hand = World.Add<handControl> ("hand");
		});
		// With gameplay not started, fifty random picks must not raise the arm. Once playing,
		// fifty picks are expected to raise it and play its sound.
		Level (false);
		for (int i = 0; i < 50; i++) arm.SendMessage ("PickRandomNumber");
		Assert.False (arm.armAnim.GetBool ("armUp"));
		Level (true);
		for (int i = 0; i < 50; i++) arm.SendMessage ("PickRandomNumber");
		Assert.True (arm.armAnim.GetBool ("armUp"));
		Assert.True (World.Played ("zombieFX"));

		// A body tagged bulletSplit2 hitting the arm collider sets armShot, clears armUp and plays
		// the death sound. This works through the animator shared with the arm at setup.
		World.Hit (shotArm, World.Body ("b", Vector3.zero, "bulletSplit2"));
		Assert.True (arm.armAnim.GetBool ("armShot"));
		Assert.False (arm.armAnim.GetBool ("armUp"));
		Assert.True (World.Played ("zombieDieFX"));
		arm.armShotOff ();
		Assert.False (arm.armAnim.GetBool ("armShot"));
		hand.turnOffAnim ();
		Assert.False (hand.handAnim.enabled);
	}

	/// <summary>
	/// Sets the flag on the scene's levelManager that the arm checks before rising.
	/// </summary>
	static void Level (bool playing) { World.Get<levelManager> ().gameplayHasStarted = playing; }

	[Fact]
	public void SharkDivesWhenItsLastJointBreaks ()
	{
		jointBreakCount first = null, last = null;
		jointBreak rope = null;
		World.Scene (() => {
			var count = World.Add<jointCount> ("shark");
			// Two joints must break before the shark dives. Both counters share one jointCount and
			// one animator, so the second break is the one that reaches the limit.
			count.jointsToBreak = 2;
			first = World.Add<jointBreakCount> ("joint1");
			last = World.Add<jointBreakCount> ("joint2");
			first.jCount = last.jCount = count;
			last.sharkyAnimator = first.sharkyAnimator;
			rope = World.Add<jointBreak> ("rope");
			// The child under the rope lets the test check that breaking the rope removes its
			// children. The rope's bullet is read beforehand because it is expected to be
			// destroyed, after which it compares equal to null.
			new GameObject ("knot").transform.parent = rope.transform;
		});
		first.SendMessage ("OnJointBreak");
		Assert.False (first.sharkyAnimator.GetBool ("dive"));
		last.SendMessage ("OnJointBreak");
		Assert.True (first.sharkyAnimator.GetBool ("dive"));

		GameObject bullet = rope.bullet;
		rope.SendMessage ("OnJointBreak", 3f);
		Assert.Equal (0, rope.transform.childCount);
		Assert.True (bullet == null);
	}

	[Fact]
	public void CartSlowsToAStopAndStartsAgain ()
	{
		cartSpeedControl cart = null;
		bumperDetector bumper = null;
		World.Scene (() => {
			cart = World.Add<cartSpeedControl> ("cart");
			bumper = World.Add<bumperDetector> ("bumper");
			bumper.csControl = cart;
			bumper.collisionObject = "ned";
			World.Add<playCartSound> ("cartSound");
		});
		// The body's name matches bumper.collisionObject, so entering the trigger stops the cart
		// and sets nedDead.
		Collider ned = World.Body ("ned", Vector3.zero).GetComponent<Collider> ();
		bumper.SendMessage ("OnTriggerEnter", ned);
		Assert.True (cart.stopCart && bumper.nedAnim.GetBool ("nedDead"));
		// Sixty-one frames slow the cart to a speed of at most 0.02 and turn its animator off.
		// After the trigger exit, seventy frames restore a speed of 0.6 to two decimal places.
		Engine.Frames (61);
		Assert.False (cart.cartAnim.enabled);
		Assert.True (cart.cartAnim.GetFloat ("cartSpeed") <= 0.02f);

		bumper.SendMessage ("OnTriggerExit", ned);
		Engine.Frames (70);
		Assert.True (cart.cartAnim.enabled);
		Assert.Equal (0.6f, cart.cartAnim.GetFloat ("cartSpeed"), 2);

		// A body named cartbox entering the sound trigger plays the passby clip.
		GameObject.Find ("cartSound").SendMessage ("OnTriggerEnter", World.Body ("cartbox", Vector3.zero).GetComponent<Collider> ());
		Assert.True (World.Played ("cartPassby"));
	}

	[Fact]
	public void GateTurnsTheTargetSpotOffWhileTheCartIsIn ()
	{
		gateAreaControl gate = null;
		Collider spot = null;
		World.Scene (() => {
			gate = World.Add<gateAreaControl> ("gate");
			gate.tsHit = World.Add<targetSpotHit> ("targetSpot");
			spot = gate.tsHit.gameObject.AddComponent<SphereCollider> ();
		});
		Collider cartbox = World.Body ("cartbox", Vector3.zero).GetComponent<Collider> ();
		// The spot collider is disabled while the cartbox body is inside the gate and enabled
		// again on exit.
		gate.SendMessage ("OnTriggerEnter", cartbox);
		Assert.False (spot.enabled);
		gate.SendMessage ("OnTriggerExit", cartbox);
		Assert.True (spot.enabled);
	}

	[Fact]
	public void CowAndOctopusAnimateAndSound ()
	{
		cowShot cow = null;
		animationCues cues = null;
		World.Scene (() => {
			// The final log check expects moo2 then moo1 from these two clips, after the setup
			// call to playCowFX (2) and the bullet hit.
			World.Get<soundManager> ().cowSounds = new[] { new AudioClip ("moo1"), new AudioClip ("moo2") };
			cow = World.Add<cowShot> ("cow");
			World.Add<cowActions> ("cowLegs").playCowFX (2);
			cues = World.Add<animationCues> ("octopus");
			cues.crossHairPos = World.Add<crossHairPosition> ("sight");
			cues.crossHairPos.movingCenter.gameObject.AddComponent<MeshRenderer> ();
			World.Add<octoLookR> ("octoEvents").animCues = cues;
			World.Add<hurtSound> ("tentacle");
		});
		// The target spot is read before the shot because the shot is expected to destroy it.
		GameObject spot = cow.targetSpot;
		cow.SendMessage ("OnTriggerEnter", World.Body ("b", Vector3.zero, "bulletStandard").GetComponent<Collider> ());
		Assert.True (cow.cowAnim.GetBool ("cowDead"));
		Assert.True (spot == null);
		Assert.Equal (new[] { "moo2", "moo1" }, AudioSource.log.ToArray ());

		cues.enableLargeTentacle02 ();
		Assert.True (cues.largeTentacle02anim.enabled);
		// Enabling the second large tentacle leaves the other tentacles and the eat animator
		// disabled.
		Assert.False (cues.largeTentacle01anim.enabled || cues.largeTentacle03anim.enabled || cues.eat01anim.enabled);
		GameObject.Find ("octoEvents").SendMessage ("octoStart");
		Assert.True (cues.octopusAnim.GetBool ("octoStart"));
		// Starting the octopus is expected to set octoStart and give the sight a rest position of
		// 6.
		Assert.Equal (6f, cues.crossHairPos.movingCenterRestPos);
		World.Hit (GameObject.Find ("tentacle").transform, World.Body ("b2", Vector3.zero, "bulletStandard"));
		Assert.True (World.Played ("octopusHurtFX"));
	}
}
