/*
 * Each joint break here lowers the shared jCount.jointsToBreak by one and unparents this object's
 * children; the break that reaches zero sets dive on sharkyAnimator.
 */
using UnityEngine;

public class jointBreakCount : MonoBehaviour {

	public jointCount jCount;
	public Animator sharkyAnimator;

	// Use this for initialization
	void Start () {
	
	}

	void OnJointBreak () {
		jCount.jointsToBreak = jCount.jointsToBreak-1;
		transform.DetachChildren ();
		// Only an exact zero triggers the dive, so later breaks that push the count negative do
		// not repeat it.
		if (jCount.jointsToBreak == 0) {
			print ("all joints broken");
			sharkyAnimator.SetBool("dive", true);
		}
	}
}
