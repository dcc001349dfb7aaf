/*
 * When a joint on this object breaks, sets chilliDead on the bandit's animator.
 */
using UnityEngine;

public class jointBreakChilli : MonoBehaviour {

	public Animator banditAnim;

	void OnJointBreak (float breakForce) {
		Debug.Log("Chilli Joint Broke!, force: " + breakForce);
		
		banditAnim.SetBool ("chilliDead", true);
	}
}
