/*
 * Signs the player in and out of Google Play Games and swaps which of two buttons is shown. Login
 * configures and activates the platform before it authenticates, and it records signin = 1 only
 * when authentication succeeds.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class googleLogin : MonoBehaviour {

	public GameObject loginButton;
	public GameObject logoutButton;
	public int signIntoGoogle;
	private levelManager lManager;

	void Awake()
	{
	}

	public void Login()
	{ 
		// Each Login call builds the default configuration again and reinitialises the platform.
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
		PlayGamesPlatform.InitializeInstance(config);
		// recommended for debugging:
		PlayGamesPlatform.DebugLogEnabled = true;
		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate();
		// On failure nothing changes, so the login button stays visible.
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				PlayerPrefs.SetInt ("signin", 1);
				PlayerPrefs.Save ();
				loginButton.SetActive (false);
				logoutButton.SetActive (true);
			}

		});
	}

	/// <summary>
	/// Logout always clears signin to 0 and shows the login button again.
	/// </summary>
	public void Logout (){
		PlayGamesPlatform.Instance.SignOut();
		PlayerPrefs.SetInt ("signin", 0);
		PlayerPrefs.Save ();
		logoutButton.SetActive (false);
		loginButton.SetActive (true);
	}

}
