using UnityEngine;

/// <summary>
/// The level's settings and state. endLevel rates the score, saves the medal, unlocks the next
/// level and hands on to the level-end menu.
/// </summary>
public class levelManager : MonoBehaviour {

	[Header ("Level")]
	public int stageNumber = 1;
	public int levelNumber = 1;
	[Header ("Game Type")]
	public bool saveBanditGame;
	public bool dontLoseTins;
	public bool dontKillJack;
	public bool LimitedBullets;
	public bool KillAllTins;
	public bool allowSauceSmash;
	public bool showInstructions;
	public bool tinSoundFxOn = true;
	[Header ("Tins")]
	public int tinNum;
	public int tinsRemaining;
	public int explodeTinNum;
	public int explodeTinsRemaining;
	[Header ("Star Rating Scores")]
	public int bronzeScore = 100;
	public int silverScore = 300;
	public int goldScore = 500;
	[Header ("Gun Sensitivity")]
	public float slowGunSpeed = 1f;
	public float slowGunDamping = 0.5f;
	public float mediumGunSpeed = 2f;
	public float mediumGunDamping = 0.3f;
	public float fastGunSpeed = 3f;
	public float fastGunDamping = 0.1f;
	public float gunSpeed = 2f;
	public float gunDamping = 0.3f;
	[Header ("Level State")]
	public bool lostTins;
	public bool jackIsDead;
	public bool banditIsDead;
	public bool banditIsSaved;
	public bool levelPassed;
	public bool levelHasEnded;
	public bool gameplayHasStarted;
	public int oScore;
	public string starRating = "none";

	static readonly string[] medals = { "bronze", "silver", "gold" };

	void Start () {
		gameplayHasStarted = true;
	}

	/// <summary>
	/// Runs once. A score of 0, or under bronzeScore, fails the level and unlocks nothing.
	/// </summary>
	public void endLevel (int score) {
		if (levelHasEnded) {
			return;
		}
		levelHasEnded = true;
		gameplayHasStarted = false;

		if (score > 0 && score >= goldScore) {
			starRating = "gold";
		} else if (score > 0 && score >= silverScore) {
			starRating = "silver";
		} else if (score > 0 && score >= bronzeScore) {
			starRating = "bronze";
		}

		if (starRating != "none") {
			levelPassed = true;
			PlayerPrefs.SetString ("stage" + stageNumber + "_" + levelNumber + "star", starRating);
			PlayerPrefs.SetString ("level" + levelNumber + "StarRating" + stageNumber, starRating);
			if (levelNumber == 12) {
				PlayerPrefs.SetInt ("stage" + (stageNumber + 1) + "_1", 1);
			} else {
				PlayerPrefs.SetInt ("stage" + stageNumber + "_" + (levelNumber + 1), 1);
			}
			saveUltimates ();
			PlayerPrefs.Save ();
		}
		GetComponent<menuManager>().fadeGameplayControlsOut ();
	}

	/// <summary>
	/// A medal's Ultimate is earned once all twelve levels of the stage hold that medal or a better
	/// one. For example, eleven golds and a silver earn the silver and bronze guns.
	/// </summary>
	void saveUltimates () {
		int lowest = medals.Length;
		for (int level = 1; level <= 12; level++) {
			int rank = System.Array.IndexOf (medals, PlayerPrefs.GetString ("stage" + stageNumber + "_" + level + "star"));
			lowest = System.Math.Min (lowest, rank + 1);
		}
		for (int i = 0; i < lowest; i++) {
			PlayerPrefs.SetString ("stage" + stageNumber + medals[i] + "Ultimate", "yes");
		}
	}

	/// <summary>
	/// Called when the gameplay controls have faded out: shows the medal on the level-end menu.
	/// </summary>
	public void playStarRating () {
		GameObject menu = GameObject.Find ("menuGUI_home");
		Animator menuAnim = menu.GetComponent<Animator>();
		menuAnim.SetBool ("levelEnd", true);
		menuAnim.SetInteger ("starRating", System.Array.IndexOf (medals, starRating) + 1);
		menu.GetComponent<menuControlsMain_home>().showNextLevelButton ();
	}

	public void setGunSettings (float speed, float damping) {
		gunSpeed = speed;
		gunDamping = damping;
	}
}
