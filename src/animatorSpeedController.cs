/*
 * Applies animSpeed to the assigned Animator's playback speed once, at Start.
 */
using UnityEngine;

public class animatorSpeedController : MonoBehaviour {

	public Animator speedController;
	public float animSpeed;
	
	void Start () {
		speedController.speed = animSpeed;
	}
}
