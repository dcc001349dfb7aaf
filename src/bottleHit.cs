/*
 * Bottle that plays a hit sound on every collision. When its joint breaks, it plays a smash sound,
 * deducts breakPenalty and may end the level.
 */
using UnityEngine;

public class bottleHit : MonoBehaviour {

	public bool bottleIsJack;
	[Header("Bottle Audio")]
	public AudioClip bottleHit1;
	public AudioClip bottleSmash1;
	public Rigidbody bottleRigidBody;
	public bool bottleEndsLevel;
	levelManager lManager;
	scoreManager scrManager;
	[Header("Max Angular Velocity")]
	public int maxAngVelocity = 15;
	public int breakPenalty = 500;


	/// <summary>
	/// Caps how fast the bottle can spin, and finds the level and score managers on the object
	/// named gameController.
	/// </summary>
	void Awake () {
		bottleRigidBody.maxAngularVelocity = maxAngVelocity;
		lManager = GameObject.Find("gameController").GetComponent<levelManager>();
		scrManager = lManager.GetComponent<scoreManager>();
	}
	
	void OnCollisionEnter (Collision collision) {
		playSoundBottleHit();
	}

	void playSoundBottleHit() {
		AudioSource.PlayClipAtPoint(bottleHit1, transform.position);
	}

	void OnJointBreak () {
		Debug.Log("Joint Broke!");
		AudioSource.PlayClipAtPoint(bottleSmash1, transform.position);
		scrManager.deductScore(breakPenalty);
		// Only a Jack bottle, in a level that forbids killing Jack, marks Jack dead. If
		// bottleEndsLevel is set, the level then ends unless it has already ended. Otherwise it
		// ends only when sauce smashing is not allowed and the level has not yet been passed.
		if (bottleIsJack && lManager.dontKillJack) {
			lManager.jackIsDead = true;

			if (bottleEndsLevel) {
				if (!lManager.levelHasEnded) {
					lManager.endLevel(0);
				}
			} else {
				if (!lManager.allowSauceSmash && !lManager.levelPassed) {
					lManager.endLevel(0);
				} 
			}   
		}
	}
}
