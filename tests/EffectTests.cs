/*
 * Checks small effect components by building them in one scene and advancing frames. The pieces
 * are a fading trail, a delayed rubber removal, a scrolling texture and a sign that keeps its
 * world rotation under a turning parent. The scene also checks values applied at start, such as
 * the angular speed limit and animator speed. A second test calls button helpers directly and
 * checks visibility, alpha, fades and self-removal.
 */
using UnityEngine;
using Xunit;

public class EffectTests
{
	[Fact]
	public void SmallEffectsDoWhatTheirCodeSaysOverFrames ()
	{
		killObject trail = null;
		moveTexture river = null;
		noRotation sign = null;
		eventTriggerControl triggers = null;
		World.Scene (() => {
			trail = World.Add<killObject> ("trail");
			trail.gameObject.AddComponent<MeshRenderer> ();
			World.Add<killObjectRubber> ("rubber");
			river = World.Add<moveTexture> ("river");
			river.gameObject.AddComponent<MeshRenderer> ();
			sign = World.Add<noRotation> ("sign");
			sign.transform.parent = new GameObject ("turning").transform;
			triggers = World.Add<eventTriggerControl> ("triggers");
			World.Body ("spinner", Vector3.zero).AddComponent<increaseAngularSpeed> ();
			World.Add<animatorSpeedController> ("fast").animSpeed = 2;
			World.Add<detectRotation> ("logger");
			World.Add<collisionTester> ("tester");
		});
		Assert.False (triggers.eTrigger.enabled);
		triggers.enableEventTriggers ();
		Assert.True (triggers.eTrigger.enabled);
		Assert.Equal (50f, GameObject.Find ("spinner").GetComponent<Rigidbody> ().maxAngularVelocity);
		Assert.Equal (2f, GameObject.Find ("fast").GetComponent<animatorSpeedController> ().speedController.speed);

		// The parent turns 90 degrees about y, yet after 60 frames the sign's world y angle is
		// expected back at 0.
		sign.transform.parent.rotation = Quaternion.Euler (0, 90, 0);
		Engine.Frames (60);
		// At 60 frames the trail's alpha is about half and the texture offset about 1. After 121
		// frames in total the trail is gone, while the rubber lasts until 180 more frames have
		// passed.
		Assert.Equal (0.5f, trail.GetComponent<Renderer> ().material.color.a, 1);
		Assert.Equal (1f, river.GetComponent<Renderer> ().materials[0].GetTextureOffset ("_MainTex").x, 1);
		Assert.Equal (0f, sign.transform.eulerAngles.y, 2);

		Engine.Frames (61);
		Assert.True (trail == null);
		Assert.NotNull (GameObject.Find ("rubber"));
		Engine.Frames (180);
		Assert.Null (GameObject.Find ("rubber"));
	}

	[Fact]
	public void ButtonsHideShowFadeAndRemoveThemselves ()
	{
		destroyButton button = null;
		invisibleOnStart hidden = null;
		fadeOutCredits credits = null;
		killBulletButton kill = null;
		World.Scene (() => {
			button = World.Add<destroyButton> ("buttons");
			button.buttonPrefab.gameObject.AddComponent<MeshRenderer> ();
			hidden = World.Add<invisibleOnStart> ("hiddenButton");
			hidden.gameObject.AddComponent<CanvasRenderer> ().SetAlpha (0);
			hidden.setAlphaValueTo = 0.5f;
			credits = World.Add<fadeOutCredits> ("credits");
			kill = World.Add<killBulletButton> ("bullet3");
		});
		button.hideButton ();
		Assert.False (button.buttonPrefab.GetComponent<Renderer> ().enabled);
		button.showButton ();
		Assert.True (button.buttonPrefab.GetComponent<Renderer> ().enabled);

		// HideButton is expected to reactivate the inactive object and set its canvas alpha to
		// setAlphaValueTo, here 0.5.
		hidden.gameObject.SetActive (false);
		hidden.HideButton ();
		Assert.True (hidden.gameObject.activeSelf);
		Assert.Equal (0.5f, hidden.GetComponent<CanvasRenderer> ().GetAlpha ());

		credits.fadeOutNow ();
		Assert.True (credits.fadeAnim.GetBool ("fadeOut"));
		kill.destroyThis ();
		Assert.Null (GameObject.Find ("bullet3"));
	}
}
