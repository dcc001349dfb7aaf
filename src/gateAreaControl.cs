/*
 * Disables the target spot while an object named "cartbox" is inside this trigger, and enables it
 * again when that object leaves.
 */
using UnityEngine;

public class gateAreaControl : MonoBehaviour {

	public targetSpotHit tsHit;

	void OnTriggerEnter (Collider other){
		if (other.name == "cartbox") {
			tsHit.disableTargetSpot();
		}
	}
	void OnTriggerExit (Collider other){
		if (other.name == "cartbox") {
			tsHit.enableTargetSpot();
		}
	}
}
