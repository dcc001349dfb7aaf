/*
 * Any object that enters the trigger, whatever its tag, kills the cow, plays cow sound 1 and
 * destroys targetSpot.
 */
using UnityEngine;

public class cowShot : MonoBehaviour {

	public GameObject targetSpot;
	public Animator cowAnim;
	public soundManager sManager;

	void OnTriggerEnter (Collider other) {
		print("shot cow");
		cowAnim.SetBool("cowDead", true);
		sManager.cowSound(1);
		Destroy(targetSpot);
	}
}
