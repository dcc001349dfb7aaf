using UnityEngine;

/// <summary>
/// Keeps the level's score and hands it to levelManager.oScore, which ends the level with it.
/// </summary>
public class scoreManager : MonoBehaviour {

	[Header ("Score Values")]
	public int singleHitValue = 100;
	public int movingTargetValue = 250;
	public int score;
	private levelManager lManager;

	void Awake () {
		lManager = GetComponent<levelManager>();
	}

	public void addScore (int points) {
		score = score + points;
		lManager.oScore = score;
	}

	public void deductScore (int points) {
		score = score - points;
		lManager.oScore = score;
	}
}
