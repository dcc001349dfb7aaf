/*
 * Only holds a count of joints, starting at 4, with no logic.
 */
using UnityEngine;

public class jointCount : MonoBehaviour {

	[Header ("Shark joints still to break")]
	public int jointsToBreak = 4;
}
