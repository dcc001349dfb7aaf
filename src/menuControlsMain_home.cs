/*
 * Runs the home and level menus by setting parameters on one cached Animator and by switching
 * scene objects on and off. Awake picks a layout by screen aspect, hides every stage barrel but
 * the first and every intro image, and clears lock icons from saved ratings. Level selection
 * checks a PlayerPrefs unlock flag, stores the scene name in levelToLoad and shows a stage intro
 * image. loadLevel later starts an async load that is held back until ActivateScene. Pausing
 * stores the current bulletTime speed so resumeGameSpeed can restore it, and nextLevel or
 * retryLevel set loadNextLevel for levelOutAction to read.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Xml.Serialization;

public class menuControlsMain_home : MonoBehaviour {

	private Animator menuMain; //menu animator controller
	private Animator stageBarrelAnim;
	private Animator stageBgAnim;

	//cache objects
	private levelManager lManager;
	private bulletTime gamePauseSpeed;
	/// <summary>
	/// Speed saved by pauseGame and written back by resumeGameSpeed, so it only holds a useful
	/// value after a pause.
	/// </summary>
	private float resumeSpeed;

	/// <summary>
	/// Set to true by nextLevel and to false by retryLevel; levelOutAction reads it to choose
	/// between the following level and reloading the current scene.
	/// </summary>
	public bool loadNextLevel;
	public bool isPaused;

	/// <summary>
	/// Scene name stored by the levelLoadOutro methods and loadLevel1, and only when their unlock
	/// check passes; loadLevel hands it to the preloader.
	/// </summary>
	private string levelToLoad;
	/// <summary>
	/// True only while the play menu is open: goToMenu sets it for playMenu and clears it for any
	/// other name, and goBackFromMenu always clears it.
	/// </summary>
	public bool allowSwipe;

	//new menu
	//stages
	public GameObject barrelC;
	public GameObject sceneNormal;
	public GameObject sceneMid;
	public GameObject sceneWide;

	public GameObject stageBarrel01;
	public GameObject stageBarrel02;
	public GameObject stageBarrel03;
	public GameObject stageBarrel04;
	public GameObject stageBarrel05;
	public GameObject stageBarrel06;
	public GameObject stageBarrel07;
	public GameObject stageBarrel08;
	public GameObject stageBarrel09;
	
	/// <summary>
	/// Index from 1 to 9 of the stage barrel that switchStageBarrel shows; any other value leaves
	/// every barrel hidden.
	/// </summary>
	public int stageSelect = 1;
	//stages
	public bool enableStageSw = true;
	//new menu

	public GameObject stageImageIntro1;
	public GameObject stageImageIntro2;
	public GameObject stageImageIntro3;
	public GameObject stageImageIntro4;
	public GameObject stageImageIntro5;
	public GameObject stageImageIntro6;
	public GameObject stageImageIntro7;
	public GameObject stageImageIntro8;
	public GameObject stageImageIntro9;
	
	//locks
	public GameObject lock1;
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;

	public GraphicRaycaster menuInteraction;
	public GraphicRaycaster gameInteraction;
	
	public GameObject nextLevelButton;
	
	public soundManager sManager; //soundManager

	//preloader
	private string levelToPreload;
	/// <summary>
	/// Async load progress as a whole percent, updated each frame while preloading.
	/// </summary>
	public int loadProgress;
	private AsyncOperation async;
	/// <summary>
	/// Set by the level selection methods so the preloader raises showNewStageImage instead of
	/// preloadComplete.
	/// </summary>
	public bool newLevelLoadImage;

	//delete all player preferences (USE WITH CAUTION! SAVED DATA WILL BE DELETED!)
	[Header("USE WITH CAUTION! ALWAYS TURN OFF AFTER USE")]
	public bool deleteAllPlayerPrefs;
	
	void Awake (){

		// Lock icons are updated from saved ratings before the wipe further down, so with
		// deleteAllPlayerPrefs on, this scene still shows the locks of the data that existed at
		// load.
		showLocks ();

		menuMain = GameObject.Find("menuGUI_home").GetComponent<Animator>(); //menu
		gamePauseSpeed = GameObject.Find("gameController").GetComponent<bulletTime>(); //slow-mo
		lManager = GameObject.Find("gameController").GetComponent<levelManager>(); //level manager

		//game aspect scene check
		if (Camera.main.aspect >= 1.7f)
		{
			// Aspect is width over height: 1920x1080 gives 1.78 and picks the wide scene, 960x640
			// gives 1.5 and picks the mid scene, and 1024x768 gives 1.33 and falls to the normal
			// scene, so exactly one of the three is activated.
			print("scene wide"); 		Debug.Log ("16:9");		sceneWide.SetActive (true); //16:9 - widescreen
		}
		else if (Camera.main.aspect >= 1.5f)
		{ 	
			print("scene mid"); 		Debug.Log ("3:2");		sceneMid.SetActive (true); //3:2 - wide
		}
		else
		{ 	
			print("scene standard"); 	Debug.Log ("4:3");		sceneNormal.SetActive (true); //4:3 - normal
		}

		// stageBarrel01 is left as it is so the barrel shown at start matches the default
		// stageSelect of 1.
		stageBarrel02.SetActive (false);
		stageBarrel03.SetActive (false);
		stageBarrel04.SetActive (false);
		stageBarrel05.SetActive (false);
		stageBarrel06.SetActive (false);
		stageBarrel07.SetActive (false);
		stageBarrel08.SetActive (false);
		stageBarrel09.SetActive (false);

		// All nine intro images start hidden; a level selection method later turns one on.
		stageImageIntro1.SetActive (false);
		stageImageIntro2.SetActive (false);
		stageImageIntro3.SetActive (false);
		stageImageIntro4.SetActive (false);
		stageImageIntro5.SetActive (false);
		stageImageIntro6.SetActive (false);
		stageImageIntro7.SetActive (false);
		stageImageIntro8.SetActive (false);
		stageImageIntro9.SetActive (false);
		
		//DELETE ALL PLAYER PREFERENCES (USE WITH CAUTION!)
		if (deleteAllPlayerPrefs) {
			PlayerPrefs.DeleteAll ();
		}
	}

	public void exitGame () {
		// Only opens the quit prompt; exitQuit closes the application and exitGameNo dismisses the
		// prompt.
		menuMain.SetBool ("quitGame", true); 
	}

	public void exitGameNo () {
		print("button PressedNo");
		menuMain.SetBool ("quitGame", false); 
	}

	public void exitQuit () {
		print("button PressedYes");
		Application.Quit ();
	}

	public void goToMenu (string menuName) {
	
		sManager.gunShot();
		
		// Swiping between stage barrels is only allowed on the play menu.
		if (menuName == "playMenu") {
			allowSwipe = true;
		} else {allowSwipe = false;}

		// Going from one of startScreen and mainGameMenu to the other clears the one being left;
		// setFalseAll never touches startScreen.
		if (menuName == "startScreen") {
			menuMain.SetBool ("mainGameMenu", false);
		}

		if (menuName == "mainGameMenu") {
			menuMain.SetBool ("startScreen", false);
		}
		
		// Clearing the three menu bools first leaves at most one of them true, and the requested
		// bool is set last so it stays true even when it is one of those three.
		setFalseAll ();
		menuMain.SetBool (menuName, true);
	}
	
	public void goBackFromMenu (string menuName) {
		allowSwipe = false;

		setFalseAll ();
		menuMain.SetBool (menuName, false);
		// The stage switch parameter goes back to 0 whenever any menu is closed.
		menuMain.SetInteger ("stageSwitch", 0);
	}

	public void setFalseAll () {
		menuMain.SetBool ("mainGameMenu", false);
		menuMain.SetBool ("settingsMenu", false);
		menuMain.SetBool ("playMenu", false);
	}

	public void testButton () {
		print ("test button worked");
	}

	public void stagewheelReset () {
		// Sets the barrel's world rotation to 70 degrees on Z, discarding any spin left over from
		// swiping.
		barrelC.transform.eulerAngles = new Vector3 (0, 0, 70);
	}

	public void pauseAnim () {
		//only pause if instructions are showing
		if (lManager.showInstructions) {
			print ("pausing animation");
			// Speed 0 freezes the menu animator on its current frame while the instructions show.
			menuMain.speed = 0;
		}
	}

	public void pauseGame () {
		menuMain.SetBool ("levelPause", true); //set animation bool

		isPaused = true;

		// Swaps raycasting so that, while paused, only the menu canvas receives clicks.
		menuInteraction.enabled = true;
		gameInteraction.enabled = false;
		
		// The speed must be read before it is set to 0, because this saved value is what
		// resumeGameSpeed writes back.
		resumeSpeed = gamePauseSpeed.BulSpeedCurrent;
		gamePauseSpeed.BulSpeedCurrent = 0; //pause game slowmo
	}

	public void resumeGame () {
		menuMain.SetBool ("levelPause", false); //set animation bool

		// Only clears the pause state; input and game speed come back in resumeGameSpeed, which
		// does nothing until isPaused is false.
		isPaused = false;
	}

	public void resumeGameSpeed () {
		// Called while still paused, this leaves interaction and speed as they are, so resumeGame
		// has to run first.
		if (!isPaused) {
			menuInteraction.enabled = false;
			gameInteraction.enabled = true;
			gamePauseSpeed.BulSpeedCurrent = resumeSpeed; //resume game slowmo
		}
	}

	public void nextLevel  () {
		loadNextLevel = true;
		
		if (lManager != null) {
			// The key is built from stage and level numbers, so stage 2 level 5 reads
			// stage2_5star; a missing key or any value other than the four ratings leaves levelOut
			// unset.
			string savedRating = PlayerPrefs.GetString ("stage" + lManager.stageNumber + "_" + lManager.levelNumber + "star");
			
			if (savedRating == "gold" || savedRating == "silver" || savedRating == "bronze" || savedRating == "none") //none is when max number of tries have been reached
			{ 
				menuMain.SetBool ("levelOut", true); 
			}
		}
	}

	public void retryLevel () {
		// False makes levelOutAction reload the current scene instead of advancing.
		loadNextLevel = false;

		if (lManager != null) {
			menuMain.SetBool ("levelOut", true);
		}
	}

	public void reloadLevelButton  () {
		menuMain.SetBool ("levelPauseRestart", true);
	}
	
	public void reloadLevel () {
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void backToMainMenu () {
		menuMain.SetBool ("levelPauseMainMenu", true);
	}

	public void backToMainMenuIntro () {
		Application.LoadLevel ("mainMenu_v1");
	}

	public void showNextLevelButton () {
		// This reads a different key pattern from nextLevel: stage 2 level 5 reads
		// level5StarRating2. The button shows only for gold, silver or bronze, not for none.
		string savedRating = PlayerPrefs.GetString ("level" + lManager.levelNumber + "StarRating" + lManager.stageNumber);

		if (savedRating == "gold" || savedRating == "silver" || savedRating == "bronze") { nextLevelButton.SetActive (true);}
		else {nextLevelButton.SetActive (false);}
	}

	public void levelOutAction () {
		if(loadNextLevel){
			// Each stage has twelve levels: stage 2 level 12 loads stage3_1, while stage 2 level 5
			// loads stage2_6.
			if(lManager.levelNumber==12){
				Application.LoadLevel("stage"+(lManager.stageNumber + 1)+"_"+1);
			}
			else {
				Application.LoadLevel("stage"+ lManager.stageNumber +"_" + (lManager.levelNumber + 1));
			}
		}
		else{
			Application.LoadLevel(Application.loadedLevelName);
			}
	}

	public void endGame  () {
	}

	public void levelLoadOutro (string LevelToLoadIn) {
		// The unlock flag defaults to 0, so a level with no saved key counts as locked; only a
		// stored value of exactly 1 unlocks it.
		int levelUnlocked = PlayerPrefs.GetInt (LevelToLoadIn, 0);

		print ("level temp = " + levelUnlocked);

		if (levelUnlocked == 1) {
			print ("level can be loaded"); menuMain.SetBool ("loadLevel", true); levelToLoad = LevelToLoadIn;
			newLevelLoadImage = true; //new stage intro image

			// The levelLoadOutro variants differ only in which of intro images 1 to 6 they turn
			// on; images 7 to 9 are left as they are.
			stageImageIntro1.SetActive (true);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (false);
		} else {
			print ("level cannot be loaded");
		}
	}

	/// <summary>
	/// Unlike the other variants, this one hides intro images 1 to 6 before the check, so a locked
	/// level leaves them all hidden.
	/// </summary>
	public void levelLoadOutro2 (string LevelToLoadIn) {
		int levelUnlocked = PlayerPrefs.GetInt (LevelToLoadIn, 0);

		print ("level temp = " + levelUnlocked);

		//set off stage select & iamges before check

		stageImageIntro1.SetActive (false);
		stageImageIntro2.SetActive (false);
		stageImageIntro3.SetActive (false);
		stageImageIntro4.SetActive (false);
		stageImageIntro5.SetActive (false);
		stageImageIntro6.SetActive (false);

		if (levelUnlocked == 1) {
			print ("level can be loaded"); menuMain.SetBool ("loadLevel", true); levelToLoad = LevelToLoadIn;
			newLevelLoadImage = true; //new stage intro image

			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (true);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (false);
		} else {
			print ("level cannot be loaded");
		}
	}

	public void levelLoadOutro3 (string LevelToLoadIn) {
		int levelUnlocked = PlayerPrefs.GetInt (LevelToLoadIn, 0);

		if (levelUnlocked == 1) {
			print ("level can be loaded"); menuMain.SetBool ("loadLevel", true); levelToLoad = LevelToLoadIn;
			newLevelLoadImage = true; //new stage intro image

			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (true);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (false);
		} else {
			print ("level cannot be loaded");
		}
	}

	public void levelLoadOutro4 (string LevelToLoadIn) {
		int levelUnlocked = PlayerPrefs.GetInt (LevelToLoadIn, 0);

		if (levelUnlocked == 1) {
			print ("level can be loaded"); menuMain.SetBool ("loadLevel", true); levelToLoad = LevelToLoadIn;
			newLevelLoadImage = true; //new stage intro image

			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (true);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (false);
		} else {
			print ("level cannot be loaded");
		}
	}

	public void levelLoadOutro5 (string LevelToLoadIn) {
		int levelUnlocked = PlayerPrefs.GetInt (LevelToLoadIn, 0);

		if (levelUnlocked == 1) {
			print ("level can be loaded"); menuMain.SetBool ("loadLevel", true); levelToLoad = LevelToLoadIn;
			newLevelLoadImage = true; //new stage intro image

			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (true);
			stageImageIntro6.SetActive (false);
		} else {
			print ("level cannot be loaded");
		}
	}

	public void levelLoadOutro6 (string LevelToLoadIn) {
		int levelUnlocked = PlayerPrefs.GetInt (LevelToLoadIn, 0);

		if (levelUnlocked == 1) {
			print ("level can be loaded"); menuMain.SetBool ("loadLevel", true); levelToLoad = LevelToLoadIn;
			newLevelLoadImage = true; //new stage intro image

			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (true);
		} else {
			print ("level cannot be loaded");
		}
	}

	public void loadLevel1 (string levelName){

		if(levelName == "stage1_1"){
			
			// The intro image is switched before the unlock check, so a locked stage still shows
			// its image.
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro1.SetActive (true);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (false);
			
			// Only stage1_1 defaults to 1, so the first stage loads even with no saved key.
			int levelUnlocked = PlayerPrefs.GetInt (levelName, 1);
			if(levelUnlocked ==1){ menuMain.SetBool ("loadLevel", true); levelToLoad = levelName;}
			else
			{ print("level 1 cannot be loaded"); }
		}
		
		if(levelName == "stage2_1"){
			
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (true);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (false);
			
			int levelUnlocked = PlayerPrefs.GetInt (levelName, 0);
			// Loading stage N+1 also hides lock N, matching showLocks, where lock N depends on the
			// rating of stage N's level 12.
			if(levelUnlocked ==1){ menuMain.SetBool ("loadLevel", true); levelToLoad = levelName; lock1.SetActive (false);}
			else
			{ print("level 2 cannot be loaded"); }
		}
		
		if(levelName == "stage3_1"){
			
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (true);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (false);
			
			int levelUnlocked = PlayerPrefs.GetInt (levelName, 0);
			if(levelUnlocked ==1){ menuMain.SetBool ("loadLevel", true); levelToLoad = levelName; lock2.SetActive (false);}
			else
			{ print("level 3 cannot be loaded"); }
		}
		
		if(levelName == "stage4_1"){
			
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (true);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (false);
			
			int levelUnlocked = PlayerPrefs.GetInt (levelName, 0);
			if(levelUnlocked ==1){ menuMain.SetBool ("loadLevel", true); levelToLoad = levelName; lock3.SetActive (false);}
			else
			{ print("level 4 cannot be loaded"); }
		}
		
		if(levelName == "stage5_1"){
			
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (true);
			stageImageIntro6.SetActive (false);
			
			int levelUnlocked = PlayerPrefs.GetInt (levelName, 0);
			if(levelUnlocked ==1){ menuMain.SetBool ("loadLevel", true); levelToLoad = levelName; lock4.SetActive (false);}
			else
			{ print("level 5 cannot be loaded"); }
		}
		
		if(levelName == "stage6_1"){
			
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro1.SetActive (false);
			stageImageIntro2.SetActive (false);
			stageImageIntro3.SetActive (false);
			stageImageIntro4.SetActive (false);
			stageImageIntro5.SetActive (false);
			stageImageIntro6.SetActive (true);
			
			int levelUnlocked = PlayerPrefs.GetInt (levelName, 0);
			if(levelUnlocked ==1){ menuMain.SetBool ("loadLevel", true); levelToLoad = levelName; lock5.SetActive (false);}
			else
			{ print("level 6 cannot be loaded"); }
		}
		
		// Stages 7 to 9 only show their intro image: they make no unlock check, set neither
		// loadLevel nor levelToLoad, and do not hide the other images.
		if(levelName == "stage7_1"){
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro7.SetActive (true);
		}

		if(levelName == "stage8_1"){
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro8.SetActive (true); 
		}
		
		if(levelName == "stage9_1"){
			newLevelLoadImage = true; //new stage intro image
			stageImageIntro9.SetActive (true);
		}
		
	}
	
	public void enableStageSwipe () {
		enableStageSw = true;
	}

	public void loadLevel () {
		// Uses whatever scene name the last successful selection stored.
		startPreloader(levelToLoad);	
	}

	public void startPreloader (string levelToPLoad) {
		StartCoroutine (preloadLevelNow(levelToPLoad));
	}

	IEnumerator preloadLevelNow (string level) {
		async = Application.LoadLevelAsync (level);
		// With activation held back, Unity stops progress at 0.9 and isDone stays false, so this
		// loop runs every frame until ActivateScene lets the scene switch.
		async.allowSceneActivation = false;

		menuMain.SetBool ("preloadLevel", true);

		while(!async.isDone){
			print ("preloader in action");
			loadProgress = (int)(async.progress * 100);

			menuMain.SetBool ("preloadInProgress", true);

			// Progress 0.9 becomes 90 and passes this test; from then on the bools are set again
			// on every frame until activation.
			if (loadProgress > 88) { 
				print ("loaded");

				//new stage button - only to be used for stages 02 - 09
				if (newLevelLoadImage) {
					menuMain.SetBool ("showNewStageImage", true);
				} else {
					menuMain.SetBool ("preloadComplete", true);
				} 
			}
			yield return null;
		}
	}

	public void ActivateScene () {
		// Has effect only after startPreloader has run; before that, async is still unassigned.
		async.allowSceneActivation = true;
	}

	void showLocks () {
		// Lock N is hidden once stage N's twelfth level holds any of the four ratings, none
		// included; a missing key returns an empty string and keeps the lock.
		string s1b12 = PlayerPrefs.GetString ("stage1_12star");
		string s2b12 = PlayerPrefs.GetString ("stage2_12star");
		string s3b12 = PlayerPrefs.GetString ("stage3_12star");
		string s4b12 = PlayerPrefs.GetString ("stage4_12star");
		string s5b12 = PlayerPrefs.GetString ("stage5_12star");

		print ("check " + s1b12);

		if (s1b12 == "none" || s1b12 == "bronze" || s1b12 == "silver" || s1b12 == "gold") { lock1.SetActive (false);}
		if (s2b12 == "none" || s2b12 == "bronze" || s2b12 == "silver" || s2b12 == "gold") { lock2.SetActive (false);}
		if (s3b12 == "none" || s3b12 == "bronze" || s3b12 == "silver" || s3b12 == "gold") { lock3.SetActive (false);}
		if (s4b12 == "none" || s4b12 == "bronze" || s4b12 == "silver" || s4b12 == "gold") { lock4.SetActive (false);}
		if (s5b12 == "none" || s5b12 == "bronze" || s5b12 == "silver" || s5b12 == "gold") { lock5.SetActive (false);}
	}

	public void switchStageBarrel () {
		print ("stageSelect menu control is " + stageSelect);
		
		// Hiding all nine first means only the barrel for stageSelect stays on; a value outside 1
		// to 9 leaves none visible.
		stageBarrel01.SetActive (false);
		stageBarrel02.SetActive (false);
		stageBarrel03.SetActive (false);
		stageBarrel04.SetActive (false);
		stageBarrel05.SetActive (false);
		stageBarrel06.SetActive (false);
		stageBarrel07.SetActive (false);
		stageBarrel08.SetActive (false);
		stageBarrel09.SetActive (false);
		
		if (stageSelect == 1) {
			stageBarrel01.SetActive (true);
		}
		
		if (stageSelect == 2) {
			stageBarrel02.SetActive (true);
		}
		
		if (stageSelect == 3) {
			stageBarrel03.SetActive (true);
		}
		
		if (stageSelect == 4) {
			stageBarrel04.SetActive (true);
		}
		
		if (stageSelect == 5) {
			stageBarrel05.SetActive (true);
		}
		
		if (stageSelect == 6) {
			stageBarrel06.SetActive (true);
		}
		if (stageSelect == 7) {
			stageBarrel07.SetActive (true);
		}
		if (stageSelect == 8) {
			stageBarrel08.SetActive (true);
		}
		if (stageSelect == 9) {
			stageBarrel09.SetActive (true);
		}
		
	}
	
}
