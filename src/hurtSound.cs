/*
 * Plays the octopus hurt sound through soundManager on every collision this object receives.
 */
using UnityEngine;

public class hurtSound : MonoBehaviour {

	public soundManager sManager;


	void OnCollisionEnter (Collision other) {
		print ("something hit tentacle");
		sManager.octopusHurt();
	}

}
