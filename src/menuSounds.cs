/*
 * Forwards stage music requests to the assigned menuSoundManager, so callers only need a reference
 * to this component.
 */
using UnityEngine;

public class menuSounds : MonoBehaviour
{
	public menuSoundManager mSoundManager;

	void Start ()
	{
	}

	public void playStage01music () {
		mSoundManager.stage01music ();
	}

	public void playStage02music () {
		mSoundManager.stage02music ();
	}

	public void playStage03music () {
		mSoundManager.stage03music ();
	}
}
