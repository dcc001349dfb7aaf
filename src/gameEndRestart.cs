/*
 * Loads the scene named mainMenu_v1 by name when loadMainMenuNow runs.
 */
using UnityEngine;

public class gameEndRestart : MonoBehaviour {

	public void loadMainMenuNow () {
		Application.LoadLevel ("mainMenu_v1");
	}
}
