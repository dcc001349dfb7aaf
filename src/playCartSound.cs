/*
 * Plays the cart pass-by sound when an object named exactly cartbox enters this trigger.
 */
using UnityEngine;

public class playCartSound : MonoBehaviour {

	public soundManager sManager;

	void OnTriggerEnter (Collider other) {
		if(other.name == "cartbox"){
			sManager.CartPassby ();
		}
	}
}
