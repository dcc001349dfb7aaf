/*
 * Resets the object's rotation every frame to face world +Z with world up, cancelling any rotation
 * inherited from its parent.
 */
using UnityEngine;

public class noRotation : MonoBehaviour {

	Vector3 directionFace = new Vector3(0, 0, 1);

	void Start ()
	{
	
	}
	
	void Update ()
	{
		transform.rotation = Quaternion.LookRotation(directionFace, Vector3.up);
	}
}
