/*
 * Adds one to dynamiteCounted each time an object named exactly "dynamite" enters this trigger,
 * including repeat entries by the same object.
 */
using UnityEngine;

public class dynamiteDetector : MonoBehaviour {

	public int dynamiteCount = 4;
	public int dynamiteCounted;
	public Animator banditAnim;
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "dynamite"){
			print ("bang!");
			dynamiteCounted = dynamiteCounted+1;
		}
	}
	
}
