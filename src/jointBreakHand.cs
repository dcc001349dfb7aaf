using UnityEngine;

public class jointBreakHand : MonoBehaviour {

	// Once the joint breaks the hand is shot off, and it is raised no more.
	public bool canShot;

	void OnJointBreak (float breakForce) {
		canShot = true;
	}
}
