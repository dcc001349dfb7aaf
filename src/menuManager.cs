/*
 * Controls the gameplay HUD canvas group: it blocks the group's input and fades it out with
 * DOTween. fadeGameplayControlsOut then calls mainMenuIn, which starts the level manager's star
 * rating.
 */
using UnityEngine;
using DG.Tweening;

public class menuManager : MonoBehaviour {

	public Animator gameplayMenu;
	public CanvasGroup gameplayGUI;
	private levelManager lManager;

	void Awake () {
		lManager = GameObject.Find("gameController").GetComponent<levelManager>();
	}

	/// <summary>
	/// Ignores all three parameters and only blocks the HUD.
	/// </summary>
	public void callMenu (string menu, bool status, bool showMenu) {
		blockMenu ();
	}

	public void blockMenu () {
		gameplayGUI.interactable = gameplayGUI.blocksRaycasts = false;
	}

	public void fadeGameplayControlsOut () {
		gameplayGUI.DOFade (0, 1.0f).OnComplete (mainMenuIn);
	}

	public void fadeGameplayControlsOutOnly () {
		gameplayGUI.DOFade (0, 1.0f);
	}

	public void mainMenuIn () {
		lManager.playStarRating ();
	}
}
