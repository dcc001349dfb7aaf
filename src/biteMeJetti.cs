/*
 * When an object tagged jetti enters, plays a shark bite; if tins must not be lost, it also flags
 * lost tins and calls endLevel(0).
 */
using UnityEngine;

public class biteMeJetti : MonoBehaviour {
	public Animator sharkAnim;
	public soundManager sManager;
	public levelManager lManager;

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "jetti") {
			sManager.sharkBite();
			sharkAnim.SetTrigger("bite");
			if (lManager.dontLoseTins) {
				lManager.lostTins = true;
				lManager.endLevel(0);
			}			
		}
	}
}
