using UnityEngine;

/// <summary>
/// The game runs at BulSpeedCurrent: Time.timeScale follows it every frame, so 0 pauses play.
/// </summary>
public class bulletTime : MonoBehaviour {

	public float BulSpeedBase = 1f;
	public float BulSpeedCurrent = 1f;
	private bulletManager bManager;
	private bool slowingDown;
	private float slowSpeed;
	private float slowRate;

	void Awake () {
		bManager = GetComponent<bulletManager>();
	}

	/// <summary>
	/// Takes the speed down to slowTo over the seconds given. For example, from 1 to 0.2 over 0.2 s
	/// drops 4 a second.
	/// </summary>
	public void startBulletTime (float slowTo, float seconds) {
		slowSpeed = slowTo;
		slowRate = (BulSpeedCurrent - slowTo) / seconds;
		slowingDown = true;
		bManager.sloMoOn = true;
	}

	public void stopBulletTime () {
		slowingDown = false;
		BulSpeedCurrent = BulSpeedBase;
		bManager.sloMoOn = false;
	}

	void Update () {
		// A speed already below the target (the pause menu's 0) is left as it is until it rises again.
		if (slowingDown && BulSpeedCurrent > slowSpeed) {
			// Real time, since the game time slows with it.
			BulSpeedCurrent = BulSpeedCurrent - slowRate * Time.unscaledDeltaTime;
			if (BulSpeedCurrent <= slowSpeed) {
				BulSpeedCurrent = slowSpeed;
				slowingDown = false;
			}
		}
		Time.timeScale = BulSpeedCurrent;
	}
}
