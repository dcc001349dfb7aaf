/*
 * Plays one-shot voice and effect clips through the required AudioSource and announces the game
 * type from flags on the level manager found in Awake; the stage music methods only log.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class menuSoundManager : MonoBehaviour
{

	//background music
	AudioSource stage01west;
	AudioSource stage02hauntin;
	AudioSource stage03space;

	//gun shot
	AudioSource gunShot;

	//audio clip holders
	public AudioClip cheering;
	public AudioClip getReady;
	public AudioClip go;
	
	public AudioClip gunfire;
	
	//gametype
	public AudioClip banditgame;
	public AudioClip losetins;
	public AudioClip smashsauce;
	public AudioClip limitedbullets;
	public AudioClip killalltins;

	public bool playMenuLevelTunes;

	//event manager
	private levelManager lManager;

	void Awake () {
		lManager = GameObject.Find("gameController").GetComponent<levelManager>();
	}

	void Start ()
	{
	}

	public void stage01music () {
		print ("play stage 01");
	}

	public void stage02music () {
		print ("play stage 02");
	}
	
	public void stage03music () {
		print ("play stage 03");
	}

	public void gunShotShoot () {
		GetComponent<AudioSource>().PlayOneShot(gunfire);
	}

	public void cheers () {
		GetComponent<AudioSource>().PlayOneShot(cheering);
	}

	public void getReadyVoice () {
		GetComponent<AudioSource>().PlayOneShot(getReady);
	}

	public void goVoice () {
		GetComponent<AudioSource>().PlayOneShot(go);
	}
	
	public void gameType () {

		// Flags are checked in a fixed order, and the first true one plays its clip and returns. A
		// level with several flags set hears only the earliest, and with none set nothing plays.
		if (lManager.saveBanditGame) {
			GetComponent<AudioSource>().PlayOneShot(banditgame);
			return;
		}

		if (lManager.dontLoseTins) {
			GetComponent<AudioSource>().PlayOneShot(losetins);
			return;
		}

		if (lManager.dontKillJack) {
			GetComponent<AudioSource>().PlayOneShot(smashsauce);
			return;
		}

		if (lManager.LimitedBullets) {
			GetComponent<AudioSource>().PlayOneShot(limitedbullets);
			return;
		}

		if (lManager.KillAllTins) {
			GetComponent<AudioSource>().PlayOneShot(killalltins);
			return;
		}
	}

}
