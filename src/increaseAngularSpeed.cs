/*
 * Raises the Rigidbody's spin cap to 50 radians per second in Awake.
 */
using UnityEngine;

public class increaseAngularSpeed : MonoBehaviour {


	void Awake () {
		GetComponent<Rigidbody>().maxAngularVelocity = 50;
	}
}
