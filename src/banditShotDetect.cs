/*
 * When hit by any of the eight bullet tags, detaches the bandit from its parent and sets both
 * death flags on its Animator.
 */
using UnityEngine;

public class banditShotDetect : MonoBehaviour {

	public levelManager lManager;
	public Animator banditAnim;
	
	void Start () {
	}
	
	void OnCollisionEnter (Collision other) {
		if (other.gameObject.tag == "bulletStandard" || other.gameObject.tag == "bulletBoomer" || other.gameObject.tag == "bulletTwister" || other.gameObject.tag == "bulletSplit" || other.gameObject.tag == "bulletSplit2" || other.gameObject.tag == "bulletNinja" || other.gameObject.tag == "bulletExploding" || other.gameObject.tag == "bulletStrongman") {
			print("shot bandit");
			// With no parent, the bandit stays where it is in the world instead of moving along
			// with its former parent.
			transform.parent = null;
			banditAnim.SetBool("georgeDead", true);
			banditAnim.SetBool("chilliDead", true);
		}
	}
}
