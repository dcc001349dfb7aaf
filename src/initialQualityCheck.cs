/*
 * Reads qualityLevel at Start, defaulting to 3, and then writes PlayerPrefs to storage.
 */
using UnityEngine;

public class initialQualityCheck : MonoBehaviour {

	[Header ("use this script on mainMenu gameController ONLY!!!")]
	private float qLevel;

	void Awake () {

	}

	void Start () {
		qLevel = PlayerPrefs.GetFloat ("qualityLevel", 3f);
		PlayerPrefs.Save ();

	}

}
