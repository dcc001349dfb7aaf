/*
 * Turns two rotating menu wheels in response to east-swipe gestures. Swipes that start right of
 * 44% of the screen width turn stageWheel. Swipes that start left of it turn levelWheel and also
 * step the selected stage. Each wheel has a busy flag that is set when its DOTween rotation starts
 * and cleared by the tween's OnComplete callback, so further swipes are ignored until the 0.45 s
 * turn ends. The chosen stage is passed to the home menu controller and to two Animators.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class barrelSwipe : MonoBehaviour {

	Animator menuMain;
	public Animator stageBarrelAnim;
	soundManager sManager;
	public Text label;
	public Transform barrelItem;
	public Transform levelWheel;
	public Transform stageWheel;
	public bool stageWheelSpinning;
	public bool otherWheelSpinning;
	bool barrelIsSpinning;
	menuControlsMain_home menuControl;
	public AudioClip chamberSpinShort;
	public AudioClip chamberSpinLong;
	Rigidbody2D rb;
	public SwipeDetector gestures;
	private float labelTimer = -1;
	public int stageSelectValue = 1;
	public int stageMaxValue = 3;
	public int stageMinValue = 1;
	public float stageWheelRotateAngle = 40f;
	public int barrelRotationAngle = 30;
	

	/// <summary>
	/// Finds the menu controller and the sound manager by GameObject name, so objects named
	/// menuGUI_home and gameController must exist when this component awakes.
	/// </summary>
	void Awake() {
		// initialize DOTween
	    DG.Tweening.DOTween.Init();
		menuControl = GameObject.Find("menuGUI_home").GetComponent<menuControlsMain_home>();
		sManager = GameObject.Find("gameController").GetComponent<soundManager>();
		menuMain = menuControl.GetComponent<Animator>();
	}

	void Start () {
		rb = GameObject.Find("barrelsCenter").GetComponent<Rigidbody2D>();
	}
	
	/// <summary>
	/// Both handlers subscribe to the same event and unsubscribe in OnDisable, so disabling and
	/// re-enabling the object does not add duplicate handlers.
	/// </summary>
	void OnEnable() {
    	Gesture.onSwipeE += OnSwipe;
		Gesture.onSwipeE += OnSwipe2;
    }

	void OnDisable() {
		Gesture.onSwipeE -= OnSwipe;
		Gesture.onSwipeE -= OnSwipe2;
	}

	void stageWheelSpin() {
		stageWheelSpinning = false;
	}

	void otherWheelSpin () {
		otherWheelSpinning = false;
	}

	void barrelStop () {
		barrelIsSpinning = false;
	}
	
	void OnSwipe(SwipeInfo sw) {
	    Vector2 dir = sw.direction; //Vector2
		// Converts the swipe's start point to a percentage of screen width; for example, a start
		// at 880 px on a 1600 px screen gives 55, which this handler takes.
		float startSwipe = (sw.startPoint.x / Screen.width)*100;
		// A start at exactly 44 passes neither this test nor the one in OnSwipe2, so that swipe
		// does nothing.
		if (startSwipe > 44) {

			if (dir.y > 0  && !otherWheelSpinning) { //up swipe
				print("direction is up");
				float currentAngle = stageWheel.rotation.eulerAngles.z;
				// An up swipe lowers the z angle, so from 0 the target is -30 with the default
				// angle; a down swipe adds the angle instead.
				float targetAngle = currentAngle - barrelRotationAngle;
				stageWheel.DORotate(new Vector3(0f, 0f, targetAngle), 0.45f)
					.SetEase(Ease.InOutQuad)
					.OnComplete(otherWheelSpin);
				otherWheelSpinning = true;
				sManager.chamberSpinShort();
			}

			if (dir.y < 0  && !otherWheelSpinning	) { // down swipe
				print("direction is down");
				float currentAngle = stageWheel.rotation.eulerAngles.z;
				float targetAngle = currentAngle + barrelRotationAngle;
				stageWheel.DORotate(new Vector3(0f, 0f, targetAngle), 0.45f)
					.SetEase(Ease.InOutQuad)
					.OnComplete(otherWheelSpin);
				otherWheelSpinning = true;
				sManager.chamberSpinShort();
			}
		}
	}

	void OnSwipe2(SwipeInfo sw) {
	    Vector2 dir = sw.direction; //Vector2
		float startSwipe = (sw.startPoint.x / Screen.width)*100;
		if (startSwipe < 44) {

			if (dir.y > 0  && !stageWheelSpinning) { //up swipe
				print("barrel normal direction");
				float currentAngle = levelWheel.rotation.eulerAngles.z;
				float targetAngle = currentAngle - stageWheelRotateAngle;
				levelWheel.DORotate(new Vector3(0f, 0f, targetAngle), 0.45f)
					.SetEase(Ease.InOutQuad)
					.OnComplete(stageWheelSpin);
				stageWheelSpinning = true;
				// The value wraps around: with min 1 and max 3, stepping up from 3 gives 1, and
				// stepping down from 1 gives 3.
				stageSelectValue ++;
				if (stageSelectValue > stageMaxValue) {
					stageSelectValue = stageMinValue;
				}
				// The same value goes to the menu controller's stageSelect and to the stageSwitch
				// and stageBarrel integer parameters.
				menuControl.stageSelect = stageSelectValue;
				menuMain.SetInteger("stageSwitch",stageSelectValue);
				stageBarrelAnim.SetInteger("stageBarrel",stageSelectValue);
				sManager.chamberSpinShort();
			}

			if (dir.y < 0 && !stageWheelSpinning ) { // down swipe
				print("barrel opposite direction");
				float currentAngle = levelWheel.rotation.eulerAngles.z;
				float targetAngle = currentAngle + stageWheelRotateAngle;
				levelWheel.DORotate(new Vector3(0f, 0f, targetAngle), 0.45f)
					.SetEase(Ease.InOutQuad)
					.OnComplete(stageWheelSpin);
				stageWheelSpinning = true;
				stageSelectValue --;
				if (stageSelectValue < stageMinValue) {
					stageSelectValue = stageMaxValue;
				}
				menuControl.stageSelect = stageSelectValue;
				menuMain.SetInteger("stageSwitch",stageSelectValue);
				print("stage select value = "+stageSelectValue);
				stageBarrelAnim.SetInteger("stageBarrel",stageSelectValue);
				sManager.chamberSpinShort();
			}
		}
	}
}
