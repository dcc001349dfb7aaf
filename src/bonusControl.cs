/*
 * Awards bonusWorth points and plays the ring animation when an object named bonusBox enters.
 */
using UnityEngine;

public class bonusControl : MonoBehaviour {

	public Animator ringAnim;
	public scoreManager scrManager;
	public int bonusWorth = 50;
	
	void OnTriggerEnter (Collider other) {
		if (other.name == "bonusBox") {
			// Renaming the box to bonusOff stops it from scoring again on a later entry.
			other.name = "bonusOff";
			ringAnim.SetTrigger("bonus");
			scrManager.addScore(bonusWorth);
		}
	}
}
