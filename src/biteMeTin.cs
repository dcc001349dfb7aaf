/*
 * Bites when a tin enters the trigger; the tin is destroyed, and the lost-tin check runs, only
 * when it leaves.
 */
using UnityEngine;

public class biteMeTin : MonoBehaviour {

	public Animator sharkAnim;
	public soundManager sManager;
	public levelManager lManager;

	void OnTriggerEnter (Collider other) {

		if (other.gameObject.tag == "tin") {
			sManager.sharkBite();
			sharkAnim.SetTrigger("bite");
		}
		
	}

	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "tin") {
			Destroy(other.gameObject);
			if (lManager.dontLoseTins) {
				lManager.lostTins = true;
				lManager.endLevel(0);
			}			
		}
	}

}
