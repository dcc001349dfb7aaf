/*
 * Sets the fadeOut bool on the assigned animator; nothing here sets it back.
 */
using UnityEngine;

public class fadeOutCredits : MonoBehaviour {

	public Animator fadeAnim;

	public void fadeOutNow () {
		fadeAnim.SetBool ("fadeOut", true);
	}
}
