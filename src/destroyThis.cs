/*
 * Gives other objects simple hooks that hide objects, end the level through the shared
 * levelManager, and play one-shot clips on this object's AudioSource. Each method is public and
 * takes no arguments, so it can be bound directly to an animation event or a UI event.
 */
using UnityEngine;

public class destroyThis : MonoBehaviour {

	public GameObject objectToKill;
	public GameObject killAreaTrigger;
	public levelManager lManager;
	public soundManager sManager;
	public AudioClip explosion;
	public AudioClip nedHelp;
	public AudioClip nedOhno;
	public AudioClip hereItComes;
	public AudioClip nedDie;
	public AudioClip nedCrushed;
	public AudioClip nedThankingyou;
	private AudioSource audio;

	public void destroyThisNow() {
		objectToKill.SetActive (false);
	}

	public void destroyTriggerNow () {
		killAreaTrigger.SetActive (false);
	}

	/// <summary>
	/// Sets banditIsDead before calling endLevel(0), so the flag is already set while that call
	/// runs.
	/// </summary>
	public void failLevel () {
		lManager.banditIsDead = true;
		lManager.endLevel (0);
	}

	public void banditSaved () {
		lManager.banditIsSaved = true;
		// The level ends here only when no tins remain, and oScore is the score passed on;
		// otherwise banditIsSaved stays set and play continues.
		if (lManager.tinsRemaining == 0){
			lManager.endLevel(lManager.oScore);
		}
	}

	public void explosionSound () {
		GetComponent<AudioSource>().PlayOneShot (explosion);
	}

	public void nedHelpFX () {
		GetComponent<AudioSource>().PlayOneShot (nedHelp);
	}

	public void nedOhnoFX () {
		GetComponent<AudioSource>().PlayOneShot (nedOhno);
	}
	
	public void nedHereItComesFX () {
		GetComponent<AudioSource>().PlayOneShot (hereItComes);
	}
	
	public void nedDieFX () {
		audio = GetComponent<AudioSource>();
		// Clears whatever this source is playing so the death line is heard alone, whereas the
		// other FX methods layer their clip over any current sound.
		if (audio.isPlaying){
			audio.Stop();
		}
		audio.PlayOneShot (nedDie);
	}
	
	public void nedCrushedFX () {
		GetComponent<AudioSource>().PlayOneShot (nedCrushed);
	}

	public void nedThankingyouFX () {
		audio = GetComponent<AudioSource>();
		if (audio.isPlaying){
			audio.Stop();
		}
		audio.PlayOneShot (nedThankingyou);
	}
}
