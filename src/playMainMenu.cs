/*
 * Caches the menuGUI object and its Animator in Awake. playMainMenuNow shows the menu, sets
 * levelStart and puts the animator back at normal speed, undoing a speed of 0.
 */
using UnityEngine;

public class playMainMenu : MonoBehaviour {

	private GameObject mainMenu;
	private Animator mainMenuAnim;

	public void Awake () {

		mainMenu = GameObject.Find ("menuGUI");
		mainMenuAnim = mainMenu.GetComponent<Animator> ();

	}

	public void playMainMenuNow () {
		mainMenu.SetActive (true);
		mainMenuAnim.SetBool ("levelStart", true);
		mainMenuAnim.speed = 1;
	}

}
