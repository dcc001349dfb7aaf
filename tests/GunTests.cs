/*
 * Tests firing, reloading, bullet time, steering, strength bars, the crosshair and gun upgrades.
 * GunScene builds a scene with one bullet prefab and places the muzzle at (0,1,0). The prefab has
 * a nested character animator that the strongman test reads by path. GunScene stores the fire
 * button in the static gun field, so tests that use gun call GunScene first. Timing rests on
 * Engine.Frames with a given frame length, such as ten 0.02-second frames between shots.
 */
using UnityEngine;
using Xunit;

public class GunTests
{
	/// <summary>
	/// Holds the fire button from the latest GunScene call.
	/// </summary>
	static findController gun;

	static void GunScene ()
	{
		World.Scene (() => {
			// The hierarchy bulletStrong/dev-bulletCharacter/bulletOnly_broadGeorge under this
			// prefab is the path StrongmanStrengthBands looks up under the spawned bullet0.
			GameObject prefab = Engine.Prefab (World.Body ("bulletStrongman", Vector3.zero, "bulletStrongman"));
			var strongman = new GameObject ("bulletOnly_broadGeorge");
			strongman.AddComponent<Animator> ();
			strongman.transform.parent = new GameObject ("dev-bulletCharacter").transform;
			strongman.transform.parent.parent = new GameObject ("bulletStrong").transform;
			strongman.transform.parent.parent.parent = prefab.transform;
			World.Get<bulletManager> ().bulletPrefabs = new[] { prefab };
			World.Get<bulletManager> ().muzzle.position = new Vector3 (0, 1, 0);
			gun = World.Add<findController> ("gunButton");
		});
	}

	[Fact]
	public void FiringSpawnsSendsAndCountsTheBullet ()
	{
		GunScene ();
		var bManager = World.Get<bulletManager> ();
		gun.firebullet (0);
		GameObject bullet = GameObject.Find ("bullet0");
		// The first shot spawns bullet0 moving at (0,0,10), counts one shot and leaves five in the
		// chamber. A second shot at once spawns nothing, and bullet1 appears only after ten
		// 0.02-second frames.
		Assert.Equal (new Vector3 (0, 0, 10), bullet.GetComponent<Rigidbody> ().velocity);
		Assert.True (World.Played ("gunfire"));
		Assert.Equal (1, bManager.bulletsFired);
		Assert.Equal (5, bManager.bulletsInChamber);

		gun.firebullet (0);
		Assert.Null (GameObject.Find ("bullet1"));
		Engine.Frames (10, 0.02f);
		gun.firebullet (0);
		Assert.NotNull (GameObject.Find ("bullet1"));
	}

	[Fact]
	public void EmptyChamberFiresNothingUntilReloaded ()
	{
		GunScene ();
		var bManager = World.Get<bulletManager> ();
		// After six spaced shots the test expects both counters at zero. With bullet0 destroyed, a
		// further shot spawns nothing. Turning the safety off starts no slow motion, and fifty
		// more frames refill the chamber to six.
		for (int i = 0; i < 6; i++) {
			gun.firebullet (0);
			Engine.Frames (10, 0.02f);
		}
		Assert.Equal (0, bManager.bulletsFired);
		Assert.Equal (0, bManager.bulletsInChamber);
		Object.Destroy (GameObject.Find ("bullet0"));
		gun.firebullet (0);
		Assert.Null (GameObject.Find ("bullet0"));
		gun.eFireSafetyOff ("standard");
		Engine.Frames (20, 0.02f);
		Assert.False (bManager.sloMoOn);

		Engine.Frames (50, 0.02f);
		Assert.Equal (6, bManager.bulletsInChamber);
		Assert.True (bManager.gunLoaded);
	}

	[Fact]
	public void BulletTimeSlowsTheGameAndSafetyOnFreesTheBullet ()
	{
		GunScene ();
		var eFire = World.Get<enableFire> ();
		// With breakFromParent and a hidden joystick, a shot plus twenty frames with the safety
		// off gives time scale 0.2, shows the joystick and parents bullet0 to bPath. One frame
		// after safety on, the bullet is unparented and time returns to 1.
		eFire.breakFromParent = true;
		eFire.joystick01.SetActive (false);
		gun.firebullet (0);
		gun.eFireSafetyOff ("standard");
		Engine.Frames (20, 0.02f);
		Assert.Equal (0.2f, Time.timeScale, 3);
		Assert.True (World.Get<bulletManager> ().sloMoOn);
		Assert.True (eFire.joystick01.activeSelf);
		Assert.Same (eFire.bPath, GameObject.Find ("bullet0").transform.parent);

		gun.eFireSafetyOn ("standard");
		Engine.Frames (1);
		Assert.Null (GameObject.Find ("bullet0").transform.parent);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (World.Get<bulletManager> ().sloMoOn);
	}

	[Fact]
	public void SteeringMovesPushesSpinsAndReadsTheSplitAngle ()
	{
		joystickControl steer = null;
		joystickControlPhysics push = null;
		joystickControlPhysicsSpin spin = null;
		detectAngle tilt = null;
		World.Scene (() => {
			steer = World.Add<joystickControl> ("bullet");
			steer.controlsActive = true;
			push = World.Add<joystickControlPhysics> ("pushed");
			push.gameObject.AddComponent<Rigidbody> ();
			spin = World.Add<joystickControlPhysicsSpin> ("spun");
			spin.gameObject.AddComponent<Rigidbody> ();
			tilt = World.Add<detectAngle> ("splitBullet");
			// A z rotation of -10 degrees is expected to read as 350 in splitBulletAngle, since
			// Unity reports Euler angles in the 0 to 360 range.
			tilt.transform.rotation = Quaternion.Euler (0, 0, -10);
		});
		steer.Joystick.horizontal = 1;
		push.Joystick.vertical = 1;
		spin.Joystick.horizontal = -1;
		// Sixty default frames move steer to x = 7 and bring the pushed body to a y velocity of 2.
		// Fifty 0.02-second frames then raise that velocity to 4.
		Engine.Frames (60);
		Assert.Equal (7f, steer.transform.position.x, 3);
		Assert.Equal (2f, push.GetComponent<Rigidbody> ().velocity.y, 3);
		Engine.Frames (50, 0.02f);
		Assert.Equal (4f, push.GetComponent<Rigidbody> ().velocity.y, 3);
		Assert.True (spin.GetComponent<Rigidbody> ().angularVelocity.z < 0);
		Assert.Equal (350f, World.Get<bulletManager> ().splitBulletAngle, 2);

		// Under bullet time with BulSpeedCurrent 0.2, the same sixty frames add only 2 to x and
		// 0.4 to the velocity. The 0.4 is the earlier 2 scaled by 0.2.
		World.Get<bulletManager> ().sloMoOn = true;
		World.Get<bulletTime> ().BulSpeedCurrent = 0.2f;
		Engine.Frames (1);
		float x = steer.transform.position.x, y = push.GetComponent<Rigidbody> ().velocity.y;
		Engine.Frames (60);
		Assert.Equal (x + 2f, steer.transform.position.x, 3);
		Assert.Equal (y + 0.4f, push.GetComponent<Rigidbody> ().velocity.y, 3);
	}

	/// <summary>
	/// Each row gives the arrow's normalized time on the timing clip, the expected strongman force,
	/// whether the bullet kills, and the sound. 0.53 is jackpot at force 4.5, while 0.5299 just
	/// below it falls to cheering at 2.4, as does 0.58. 0.85 boos at 0.3. strongAnimate is expected
	/// set only when the bar is under 0.6.
	/// </summary>
	[Theory]
	[InlineData (0.53f, 4.5f, false, "jackpot")]
	[InlineData (0.5299f, 2.4f, true, "cheering")]
	[InlineData (0.58f, 2.4f, true, "cheering")]
	[InlineData (0.85f, 0.3f, true, "booing")]
	public void StrongmanStrengthBands (float bar, float force, bool kills, string sound)
	{
		findStrength strength = null;
		GunScene ();
		// The bar and arrow are added through Engine.Load after GunScene, and one frame passes
		// before the shot.
		Engine.Load (() => {
			strength = World.Add<findStrength> ("strengthBar");
			strength.ArrowClip = World.Add<findStrengthValue> ("arrow");
		});
		Engine.Frames (1);
		gun.firebullet (0);
		strength.ArrowClip.Anim.Play ("timing", 0, bar);
		strength.getStrength ();

		var bCharacters = World.Get<bulletCharacters> ();
		Assert.Equal (force, bCharacters.bulletForceStrongman, 3);
		Assert.Equal (kills, bCharacters.strongmanKillBullet);
		Assert.True (World.Played (sound));
		Assert.False (strength.ArrowClip.Anim.enabled);
		Assert.Equal (bar < 0.6f, GameObject.Find ("bullet0/bulletStrong/dev-bulletCharacter/bulletOnly_broadGeorge").GetComponent<Animator> ().GetBool ("strongAnimate"));
	}

	/// <summary>
	/// 0.38 is the bottom of the top band, with radius and power 1.5. 0.3799 just below drops to
	/// 0.9 with cheering, and 0.61 gives 0.1 with booing. Radius and power are expected equal in
	/// every row.
	/// </summary>
	[Theory]
	[InlineData (0.38f, 1.5f, "dabomb")]
	[InlineData (0.3799f, 0.9f, "cheering")]
	[InlineData (0.61f, 0.1f, "booing")]
	public void ExplodingStrengthBands (float bar, float strength, string sound)
	{
		findStrengthExplode explode = null;
		World.Scene (() => {
			explode = World.Add<findStrengthExplode> ("explodeBar");
			explode.ArrowClip = World.Add<findStrengthValue> ("arrow");
		});
		explode.ArrowClip.Anim.Play ("timing", 0, bar);
		explode.getStrength ();
		var bCharacters = World.Get<bulletCharacters> ();
		Assert.Equal (strength, bCharacters.explodeRadius, 3);
		Assert.Equal (strength, bCharacters.explodePower, 3);
		Assert.True (World.Played (sound));
	}

	[Fact]
	public void CrosshairFollowsTargetsAheadAndTheGuideSetting ()
	{
		crossHairPosition sight = null;
		GameObject tin = null;
		World.Scene (() => {
			// guideSetting 1 is expected to remove the TargetGuide object. With the tin at z = 10,
			// 120 frames turn the sight red and put its center at z = 4. Moving the tin to z = 16
			// restores the normal texture after one frame.
			PlayerPrefs.SetInt ("guideSetting", 1);
			new GameObject ("TargetGuide");
			sight = World.Add<crossHairPosition> ("gunSight");
			sight.raycastLayer = -1;
			sight.movingCenter.gameObject.AddComponent<MeshRenderer> ();
			tin = World.Body ("tin", new Vector3 (0, 0, 10), "tin");
		});
		Assert.Null (GameObject.Find ("TargetGuide"));
		Engine.Frames (120);
		Assert.Same (sight.redTexture, sight.movingCenter.GetComponent<Renderer> ().material.mainTexture);
		Assert.Equal (4f, sight.movingCenter.localPosition.z, 1);

		tin.transform.position = new Vector3 (0, 0, 16);
		Engine.Frames (1);
		Assert.Same (sight.normTexture, sight.movingCenter.GetComponent<Renderer> ().material.mainTexture);
	}

	[Fact]
	public void GunUpgradesFollowTheStagesUltimateMedal ()
	{
		gunSpeed gold = null;
		World.Scene (() => {
			// With stage1goldUltimate at yes, the gun gets the golden controller, 0.06 spin and
			// 0.4 reload speed, one attached child and a hidden parent renderer. The second scene
			// is expected to give the standard 0.15 spin and no controller.
			PlayerPrefs.SetString ("stage1goldUltimate", "yes");
			gold = World.Add<gunSpeed> ("gun");
		});
		var bManager = World.Get<bulletManager> ();
		Assert.Equal (0.06f, bManager.barrelSpinSpeed);
		Assert.Equal (0.4f, bManager.fullReloadSpeed);
		Assert.Equal ("gunControllerGolden", gold.thisAnim.runtimeAnimatorController.name);
		Assert.Equal (1, gold.gunParentAttached.childCount);
		Assert.False (gold.gunParentRenderer.enabled);

		gunSpeed standard = null;
		World.Scene (() => standard = World.Add<gunSpeed> ("gun"));
		Assert.Equal (0.15f, World.Get<bulletManager> ().barrelSpinSpeed);
		Assert.Null (standard.thisAnim.runtimeAnimatorController);
		Assert.Equal (0, standard.gunParentAttached.childCount);

		var anim = World.Add<gunAnimController> ("gunModel");
		// shoots is set and then cleared by shootGunAnimFalse, while reloads stays set.
		anim.shootGunAnim ();
		anim.reloadGunAnim ();
		anim.shootGunAnimFalse ();
		Assert.False (anim.anim.GetBool ("shoots"));
		Assert.True (anim.anim.GetBool ("reloads"));
	}
}
