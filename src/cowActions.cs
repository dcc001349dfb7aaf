/*
 * Passes cow sound numbers to the sound manager and clears the cowKick Animator flag.
 */
using UnityEngine;

public class cowActions : MonoBehaviour {
	public soundManager sManager;
	public Animator cowAnim;

	public void playCowFX (int CowSoundNum) {
		sManager.cowSound(CowSoundNum);
	}

	public void cowKick () {
		cowAnim.SetBool("cowKick", false);
	}
}
