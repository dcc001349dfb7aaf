/*
 * Tests menu behaviour through the home menu component and its animator, both looked up by name on
 * each access. It covers gun sensitivity and quality settings saved in PlayerPrefs, switching
 * menus and quitting, and swiping through stages. It also covers loading unlocked levels through
 * the preloader, pausing and resuming under bullet time, menu sounds and sign-in. Scene loads are
 * observed through Engine.scenes builders and Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	static menuControlsMain_home Menu { get { return GameObject.Find ("menuGUI_home").GetComponent<menuControlsMain_home> (); } }
	static Animator MenuAnim { get { return GameObject.Find ("menuGUI_home").GetComponent<Animator> (); } }

	[Fact]
	public void SensitivityIsSavedAppliedAndShown ()
	{
		gunSensitivityToggle toggle = null;
		World.Scene (() => toggle = World.Add<gunSensitivityToggle> ("sensitivity"));
		// Medium is shown at start. Setting 3 saves gunSetting 3, copies the fast speed and
		// damping into the levelManager and shows only the fast option. The value 4 is expected to
		// change nothing.
		Assert.True (toggle.medium.activeSelf);
		toggle.changeGunSensitivity (3);
		Assert.Equal (3, PlayerPrefs.GetInt ("gunSetting"));
		Assert.Equal (World.Get<levelManager> ().fastGunSpeed, World.Get<levelManager> ().gunSpeed);
		Assert.Equal (World.Get<levelManager> ().fastGunDamping, World.Get<levelManager> ().gunDamping);
		Assert.True (toggle.fast.activeSelf && !toggle.medium.activeSelf && !toggle.slow.activeSelf);

		toggle.changeGunSensitivity (4);
		Assert.Equal (3, PlayerPrefs.GetInt ("gunSetting"));
		Assert.Equal (World.Get<levelManager> ().fastGunSpeed, World.Get<levelManager> ().gunSpeed);
		Assert.True (toggle.fast.activeSelf);
	}

	[Fact]
	public void QualityGuideAndInstructionSettings ()
	{
		gameQualitySettings quality = null;
		World.Scene (() => {
			// A saved qualityLevel of 3 is expected to tick the high toggle and set engine quality
			// level 2. The instruction reset sets instructions7 to 1.
			PlayerPrefs.SetFloat ("qualityLevel", 3f);
			quality = World.Add<gameQualitySettings> ("quality");
			quality.mainMenu = true;
			quality.setQualityToggle = World.Add<toggleValue> ("toggles");
			World.Add<initialQualityCheck> ("gameController2");
			World.Add<instructionReset> ("instructions");
			new GameObject ("truckMain");
			new GameObject ("Dust Storm");
		});
		Assert.True (quality.setQualityToggle.togHigh.isOn);
		Assert.False (quality.setQualityToggle.togMedium.isOn);
		Assert.Equal (2, QualitySettings.GetQualityLevel ());
		Assert.Equal (1, PlayerPrefs.GetInt ("instructions7"));

		// Choosing low saves qualityLevel 1 and screenResReduction 2, sets quality level 0 and
		// removes the truckMain and Dust Storm objects.
		quality.lowQualityToggle ();
		quality.lowQuality ();
		Assert.Equal (1f, PlayerPrefs.GetFloat ("qualityLevel"));
		Assert.Equal (2f, PlayerPrefs.GetFloat ("screenResReduction"));
		Assert.Equal (0, QualitySettings.GetQualityLevel ());
		Assert.Null (GameObject.Find ("truckMain"));
		Assert.Null (GameObject.Find ("Dust Storm"));

		// guideToggleOff stores 1 and guideToggleOn stores 0; the crosshair test shows
		// guideSetting 1 removing the guide.
		quality.guideToggleOff ();
		Assert.Equal (1, PlayerPrefs.GetInt ("guideSetting"));
		quality.guideToggleOn ();
		Assert.Equal (0, PlayerPrefs.GetInt ("guideSetting"));
	}

	[Fact]
	public void MainMenuSwitchesStatesAndAsksBeforeQuitting ()
	{
		World.Scene (() => {
			Engine.scenes["mainMenu_v1"] = () => new GameObject ("mainMenuBuilt");
			World.Add<playMainMenu> ("menuGUI").gameObject.AddComponent<Animator> ();
			World.Add<gameEndRestart> ("restart");
			World.Add<menuSounds> ("menuMusic").mSoundManager = World.Add<menuSoundManager> ("menuSound");
		});
		// The play menu allows swiping and plays gunfire. The settings menu blocks swiping and
		// clears playMenu.
		Menu.goToMenu ("playMenu");
		Assert.True (Menu.allowSwipe);
		Assert.True (MenuAnim.GetBool ("playMenu"));
		Assert.True (World.Played ("gunfire"));
		Menu.goToMenu ("settingsMenu");
		Assert.False (Menu.allowSwipe);
		Assert.False (MenuAnim.GetBool ("playMenu"));
		Menu.goBackFromMenu ("settingsMenu");
		Assert.False (MenuAnim.GetBool ("settingsMenu"));

		// exitGame only asks. exitGameNo clears the question without quitting, and exitQuit
		// requests the quit.
		Menu.exitGame ();
		Assert.True (MenuAnim.GetBool ("quitGame"));
		Menu.exitGameNo ();
		Assert.False (MenuAnim.GetBool ("quitGame") || Application.quitRequested);
		Menu.exitQuit ();
		Assert.True (Application.quitRequested);

		Menu.stagewheelReset ();
		// Resetting the stage wheel sets the barrel's z angle to 70 degrees.
		Assert.Equal (70f, Menu.barrelC.transform.eulerAngles.z, 2);
		GameObject.Find ("menuGUI").GetComponent<playMainMenu> ().playMainMenuNow ();
		Assert.True (GameObject.Find ("menuGUI").GetComponent<Animator> ().GetBool ("levelStart"));
		GameObject.Find ("menuMusic").GetComponent<menuSounds> ().playStage02music ();
		GameObject.Find ("menuSound").GetComponent<menuSoundManager> ().cheers ();
		Assert.True (World.Played ("cheering"));

		GameObject.Find ("restart").GetComponent<gameEndRestart> ().loadMainMenuNow ();
		Assert.Equal ("mainMenu_v1", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("mainMenuBuilt"));
	}

	[Fact]
	public void SwipesStepTheStageWithWrapAroundAndIgnoreSwipesMidTurn ()
	{
		barrelSwipe barrel = null;
		SwipeDetector touch = null;
		World.Scene (() => {
			new GameObject ("barrelsCenter").AddComponent<Rigidbody2D> ();
			barrel = World.Add<barrelSwipe> ("stageBarrel");
			touch = barrel.gestures = new GameObject ("touch").AddComponent<SwipeDetector> ();
		});
		// The second swipe comes before any frame passes, while the barrel is still turning, so
		// only one step is taken: stage 1 to 2. After thirty frames the level wheel sits at 320
		// degrees.
		touch.Swipe (new Vector2 (100, 200), new Vector2 (100, 600));
		touch.Swipe (new Vector2 (100, 200), new Vector2 (100, 600));
		Assert.Equal (2, Menu.stageSelect);
		Assert.Equal (2, barrel.stageBarrelAnim.GetInteger ("stageBarrel"));
		Assert.Equal (2, MenuAnim.GetInteger ("stageSwitch"));
		Engine.Frames (30);
		Assert.Equal (320f, barrel.levelWheel.eulerAngles.z, 1);

		// Stages wrap: an upward swipe from 3 returns to 1, and a downward swipe from 1 goes to 3.
		touch.Swipe (new Vector2 (100, 200), new Vector2 (100, 600));
		Engine.Frames (30);
		touch.Swipe (new Vector2 (100, 200), new Vector2 (100, 600));
		Assert.Equal (1, Menu.stageSelect);
		Engine.Frames (30);
		touch.Swipe (new Vector2 (100, 600), new Vector2 (100, 200));
		Assert.Equal (3, Menu.stageSelect);

		// A swipe starting at x = 1500 is expected to leave the stage at 3, with the stage wheel
		// at 30 degrees.
		touch.Swipe (new Vector2 (1500, 600), new Vector2 (1500, 200));
		Engine.Frames (30);
		Assert.Equal (3, Menu.stageSelect);
		Assert.Equal (30f, barrel.stageWheel.eulerAngles.z, 1);
		Menu.switchStageBarrel ();
		Assert.True (Menu.stageBarrel03.activeSelf);
		Assert.False (Menu.stageBarrel01.activeSelf);
	}

	[Fact]
	public void UnlockedLevelsLoadThroughThePreloaderAndLockedOnesAreRefused ()
	{
		World.Scene (() => {
			PlayerPrefs.SetString ("stage1_12star", "bronze");
			PlayerPrefs.SetInt ("stage1_5", 1);
			Engine.scenes["stage1_5"] = () => new GameObject ("level5");
		});
		// With stage1_12 at bronze, lock1 is hidden while lock2 stays shown.
		Assert.False (Menu.lock1.activeSelf);
		Assert.True (Menu.lock2.activeSelf);

		// stage3_1 and stage1_6 are refused and start no load. stage1_5 is unlocked, so loadLevel
		// reports 90 after thirty frames, and the scene switches only after ActivateScene and one
		// more frame.
		Menu.loadLevel1 ("stage3_1");
		Assert.False (MenuAnim.GetBool ("loadLevel"));
		Menu.levelLoadOutro4 ("stage1_6");
		Assert.False (MenuAnim.GetBool ("loadLevel"));

		Menu.levelLoadOutro3 ("stage1_5");
		Assert.True (MenuAnim.GetBool ("loadLevel"));
		Assert.True (Menu.stageImageIntro3.activeSelf);
		Menu.loadLevel ();
		Engine.Frames (30);
		Assert.Equal (90, Menu.loadProgress);
		Assert.True (MenuAnim.GetBool ("showNewStageImage"));
		Menu.ActivateScene ();
		Engine.Frames (1);
		Assert.Equal ("stage1_5", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("level5"));
	}

	[Fact]
	public void PauseStopsPlayAndResumeRestoresTheSpeed ()
	{
		// The stage1_3 builder counts its calls, so reloadLevel is checked to rebuild the level
		// exactly once.
		int reloads = 0;
		World.Scene (() => Engine.scenes["stage1_3"] = () => reloads++);
		Application.loadedLevelName = "stage1_3";
		var bTime = World.Get<bulletTime> ();
		// Pausing during bullet time drops the time scale to 0 and moves interaction to the menu.
		// resumeGameSpeed before resumeGame leaves BulSpeedCurrent at 0. After resumeGame, it
		// restores the 0.2 scale within twenty frames.
		bTime.startBulletTime (0.2f, 0.2f);
		Engine.Frames (3);
		Menu.pauseGame ();
		Engine.Frames (30);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Menu.menuInteraction.enabled);
		Assert.False (Menu.gameInteraction.enabled);

		Menu.resumeGameSpeed ();
		Assert.Equal (0f, bTime.BulSpeedCurrent);
		Menu.resumeGame ();
		Menu.resumeGameSpeed ();
		Engine.Frames (20);
		Assert.Equal (0.2f, Time.timeScale, 3);
		Assert.False (Menu.menuInteraction.enabled);
		Assert.True (Menu.gameInteraction.enabled);

		// With showInstructions set, pauseAnim stops the menu animator. The restart and main-menu
		// buttons only set their flags until reloadLevel runs.
		World.Get<levelManager> ().showInstructions = true;
		Menu.pauseAnim ();
		Assert.Equal (0f, MenuAnim.speed);
		Menu.reloadLevelButton ();
		Menu.backToMainMenu ();
		Assert.True (MenuAnim.GetBool ("levelPauseRestart") && MenuAnim.GetBool ("levelPauseMainMenu"));
		Menu.reloadLevel ();
		Assert.Equal (1, reloads);
	}

	[Fact]
	public void PlayBonusAndGameTypeSoundsPlayTheirClips ()
	{
		menuSoundManager menuSound = null;
		World.Scene (() => {
			World.Add<playSFX> ("button").playSFX1 ();
			World.Add<playBonusFX> ("ring").playBonusSound ();
			menuSound = World.Add<menuSoundManager> ("menuSound");
		});
		// With both level rules set, gameType is expected to play losetins but not smashsauce.
		World.Get<levelManager> ().dontLoseTins = true;
		World.Get<levelManager> ().dontKillJack = true;
		menuSound.gameType ();
		Assert.True (World.Played ("signal"));
		Assert.True (World.Played ("ringBonus"));
		Assert.True (World.Played ("losetins"));
		Assert.False (World.Played ("smashsauce"));
	}

	[Fact]
	public void SignInSavesItAndSwapsTheButtons ()
	{
		googleLogin login = null;
		World.Scene (() => { PlayerPrefs.SetInt ("signin", 1); login = World.Add<googleLogin> ("login"); });
		// Logout saves signin 0 and shows the login button. Login saves 1 and swaps the buttons
		// back, and the next Logout leaves the social user unauthenticated.
		login.Logout ();
		Assert.Equal (0, PlayerPrefs.GetInt ("signin"));
		Assert.True (login.loginButton.activeSelf);
		Assert.False (login.logoutButton.activeSelf);
		login.Login ();
		Assert.Equal (1, PlayerPrefs.GetInt ("signin"));
		Assert.False (login.loginButton.activeSelf);
		Assert.True (login.logoutButton.activeSelf);
		login.Logout ();
		Assert.False (Social.localUser.authenticated);
	}
}
