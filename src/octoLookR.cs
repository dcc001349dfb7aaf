/*
 * Relays octopus animation calls, such as look right, look behind, eat and start, to the assigned
 * animationCues component.
 */
using UnityEngine;

public class octoLookR : MonoBehaviour {

	public animationCues animCues;
	
	public void octoLookRight () {
		animCues.octoLookRight ();
	}

	public void octoLookBehind () {
		animCues.octoLookBehind ();
	}
	
	public void octoEat01 () {
		animCues.octoEat1 ();
	}

	public void octoStart () {
		animCues.octoStart ();
	}
}
