/*
 * Randomly raises a zombie arm while gameplay is running, and lowers it again when armShotOff is
 * called, playing the matching sounds.
 */
using UnityEngine;
using UnityEngine.UI;

public class armControl : MonoBehaviour {

	public Animator armAnim;
	public levelManager lManager;
	public soundManager sManager;
	bool playHasStarted;
	[Header ("Higher equals less frequent arm raises")]
	public int randomNumberRange = 7;

	void PickRandomNumber () {
		if (lManager.gameplayHasStarted) {
			// With int arguments Random.Range excludes the upper bound, so the default of 7 gives
			// 0 to 6, and landing on 3 is a 1-in-7 chance.
			int randomValue = Random.Range(0,randomNumberRange);
			if (randomValue == 3) {
				sManager.zombie();
				armAnim.SetBool("armUp",true);
				armAnim.SetBool("armShot", false);
			}
		}
	}

	public void armShotOff () {
		sManager.zombieDie();
		armAnim.SetBool("armUp",false);
		armAnim.SetBool("armShot", false);
	}
}
