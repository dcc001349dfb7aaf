/*
 * When hit by any of the eight bullet tags, switches the arm Animator to its shot state and plays
 * the zombie death sound if a sound manager was found.
 */
using UnityEngine;

public class collisionDetect : MonoBehaviour {

	public Animator armAnim;
	soundManager sManager;
	
	void Awake() {
		// If gameController exists but has no soundManager, this stays null, and the check in
		// OnCollisionEnter allows for that.
		sManager = GameObject.Find("gameController").GetComponent<soundManager>();
	}

	void OnCollisionEnter (Collision col) {

			if (col.gameObject.tag == "bulletStandard" || col.gameObject.tag == "bulletTwister" || col.gameObject.tag == "bulletBoomer" || col.gameObject.tag == "bulletStrongman" || col.gameObject.tag == "bulletNinja" || col.gameObject.tag == "bulletSplit" || col.gameObject.tag == "bulletSplit2" || col.gameObject.tag == "bulletExploding") {
				armAnim.SetBool("armShot", true);
				armAnim.SetBool("armUp", false);
				if (sManager != null) {
				sManager.zombieDie();
				}
			}
	}
}
