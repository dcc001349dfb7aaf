/*
 * Stops the cart when the object named by collisionObject, or one named cowy, enters; only
 * collisionObject leaving lets the cart restart.
 */
using UnityEngine;

public class bumperDetector : MonoBehaviour {
	public string collisionObject;
	public cartSpeedControl csControl;
	public Animator nedAnim;

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == collisionObject) {
			csControl.stopCart = true;
			// nedAnim is optional; when it is assigned, Ned's death flag is set as well.
			if (nedAnim != null) { nedAnim.SetBool("nedDead", true); }
		}

		if (other.gameObject.name == "cowy") {
			csControl.stopCart = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.gameObject.name == collisionObject) {
			csControl.stopCart = false;
		}
	}
}
