/*
 * Plays the ring bonus sound on the assigned soundManager when playBonusSound is called.
 */
using UnityEngine;

public class playBonusFX : MonoBehaviour {

	public soundManager sManager;

	public void playBonusSound () {
		sManager.ringBonusSound ();
	}
}
