/*
 * Shows which of three gun-sensitivity markers is selected and applies a new choice, where 1 is
 * slow, 2 medium and 3 fast. Start restores the marker from the PlayerPrefs key gunSetting,
 * defaulting to 2. changeGunSensitivity saves the choice, passes levelManager's matching speed and
 * damping to setGunSettings, and updates the markers.
 */
using UnityEngine;
using UnityEngine.UI;

public class gunSensitivityToggle : MonoBehaviour {

	private levelManager lManager;
	public GameObject slow;
	public GameObject medium;
	public GameObject fast;

	void Awake () {
		// Looked up in Awake so that changeGunSensitivity can use it; if gameController is
		// missing, this line throws.
		lManager = GameObject.Find ("gameController").GetComponent<levelManager> ();
	}

	void Start () {
		// Start only updates the markers and does not call setGunSettings.
		int gunSetting = PlayerPrefs.GetInt ("gunSetting", 2);
		if (gunSetting == 1) {
			slow.SetActive (true);
			medium.SetActive (false);
			fast.SetActive (false);
		} else if (gunSetting == 2) {
			slow.SetActive (false);
			medium.SetActive (true);
			fast.SetActive (false);
		} else if (gunSetting == 3) {
			slow.SetActive (false);
			medium.SetActive (false);
			fast.SetActive (true);
		}
	}

	public void changeGunSensitivity (int GSensitivity){
		print ("Button pressed!");
		if (GSensitivity == 1) {
			PlayerPrefs.SetInt ("gunSetting", GSensitivity);
			lManager.setGunSettings (lManager.slowGunSpeed, lManager.slowGunDamping);
			slow.SetActive (true);
			medium.SetActive (false);
			fast.SetActive (false);
		} else if (GSensitivity == 2) {
			PlayerPrefs.SetInt ("gunSetting", GSensitivity);
			lManager.setGunSettings (lManager.mediumGunSpeed, lManager.mediumGunDamping);
			slow.SetActive (false);
			medium.SetActive (true);
			fast.SetActive (false);
		} else if (GSensitivity == 3) {
			PlayerPrefs.SetInt ("gunSetting", GSensitivity);
			lManager.setGunSettings (lManager.fastGunSpeed, lManager.fastGunDamping);
			slow.SetActive (false);
			medium.SetActive (false);
			fast.SetActive (true);
		}
		// A value outside 1 to 3 changes nothing, but Save still runs.
		PlayerPrefs.Save ();
	}
}
