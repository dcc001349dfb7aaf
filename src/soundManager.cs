/*
 * Plays the game's sound effects: each public method passes one clip to playFX, which plays it
 * through PlayOneShot, so effects can overlap instead of cutting each other off.
 */
using UnityEngine;

/// <summary>
/// The game's sound effects, each played once on this object's AudioSource, as menuSoundManager
/// plays its clips.
/// </summary>
[RequireComponent (typeof (AudioSource))]
public class soundManager : MonoBehaviour {

	[Header ("Crowd")]
	public AudioClip booing;
	public AudioClip cheering;
	public AudioClip jackpot;
	public AudioClip dabomb;
	[Header ("Gun and Menu")]
	public AudioClip gunfire;
	public AudioClip chamberSpin;
	public AudioClip signal;
	public AudioClip ringBonus;
	[Header ("Targets")]
	public AudioClip cartPassby;
	public AudioClip[] cowSounds;
	public AudioClip octopusHurtFX;
	public AudioClip sharkBiteFX;
	public AudioClip sharkBreachFX;
	public AudioClip zombieFX;
	public AudioClip zombieDieFX;

	/// <summary>
	/// The AudioSource is looked up on every call; RequireComponent makes adding this script add
	/// one when the object has none.
	/// </summary>
	void playFX (AudioClip clip) {
		GetComponent<AudioSource>().PlayOneShot(clip);
	}

	public void Booing () { playFX (booing); }
	public void Cheers () { playFX (cheering); }
	public void Jackpot () { playFX (jackpot); }
	public void Dabomb () { playFX (dabomb); }
	public void gunShot () { playFX (gunfire); }
	public void chamberSpinShort () { playFX (chamberSpin); }
	public void signalSound () { playFX (signal); }
	public void ringBonusSound () { playFX (ringBonus); }
	public void CartPassby () { playFX (cartPassby); }
	public void octopusHurt () { playFX (octopusHurtFX); }
	public void sharkBite () { playFX (sharkBiteFX); }
	public void sharkBreach () { playFX (sharkBreachFX); }
	public void zombie () { playFX (zombieFX); }
	public void zombieDie () { playFX (zombieDieFX); }

	/// <summary>
	/// Counts from 1: cowSound(1) plays the first cow clip.
	/// </summary>
	public void cowSound (int cowSoundNum) {
		// cowSound(0), a negative number or one past the array's length throws
		// IndexOutOfRangeException, as does any number when cowSounds is empty.
		playFX (cowSounds[cowSoundNum - 1]);
	}
}
