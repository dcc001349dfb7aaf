/*
 * Handles shark trigger entries. A nullTarget plays a bite, and a breach plays the breach
 * animation with two sounds. A tin is destroyed and, if the level forbids losing tins, the tin
 * loss is flagged and endLevel(0) is called.
 */
using UnityEngine;

public class biteMe : MonoBehaviour {

	public Animator sharkAnim;
	public soundManager sManager;
	public levelManager lManager;

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "nullTarget") {
			sharkAnim.SetTrigger("bite");
			sManager.sharkBite();
		}

		if (other.gameObject.tag == "breach") {
			sharkAnim.SetTrigger("breach");
			sManager.sharkBite();
			sManager.sharkBreach();
		}

		if (other.gameObject.tag == "tin") {
			Destroy(other.gameObject);
			if (lManager.dontLoseTins) {
				lManager.lostTins = true;
				lManager.endLevel(0);
			}
		}
		
	}

	/// <summary>
	/// A nullTarget is destroyed only when it leaves the trigger, after its bite has already played
	/// on entry.
	/// </summary>
	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "nullTarget") {
			Destroy(other.gameObject);
		}
	}

}
