/*
 * Reacts to nullTarget, breach and tin entries just as biteMe does, but has no exit handler, so
 * nullTarget objects are left in place after the bite.
 */
using UnityEngine;

public class biteMeOnly : MonoBehaviour {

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
}
