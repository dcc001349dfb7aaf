/*
 * Prints a console message for every trigger entry and every collision.
 */
using UnityEngine;

public class collisionTester : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		print("something entered me!");
	}

	void OnCollisionEnter (Collision other) {
		print("something collided with me!");
	}
}
