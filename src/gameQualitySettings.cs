/*
 * Stores and applies a graphics quality level, where 1 is low, 2 medium and 3 high, in
 * PlayerPrefs. Awake reads the saved level, defaulting to 2, and Start applies it, also syncing
 * the three toggles when mainMenu is set. The methods ending in Toggle only save the level and a
 * resolution-reduction value, while lowQuality, mediumQuality and highQuality switch Unity's
 * quality index and hide scene objects by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameQualitySettings : MonoBehaviour {


	private float qLevel;
	public bool mainMenu;
	public float resolutionReductionLow = 2;
	public float resolutionReductionMed = 1.5f;
	public float resolutionReductionHigh = 1.5f;
	public toggleValue setQualityToggle;

	private GameObject dustStorm;
	private GameObject background;
	private GameObject truck;

	private CC_Vintage vintageEffect;
	private CC_FastVignette vignetteEffect;
	private CC_Vintage vintageEffectPan;
	private CC_FastVignette vignetteEffectPan;

	void Awake () {
		qLevel = PlayerPrefs.GetFloat ("qualityLevel", 2f);
	}

	void Start () {
		print("hello quality");
		if (mainMenu){
			// Exact float comparison works for the values 1, 2 and 3 written in this class; any
			// other stored value matches no branch, and nothing is applied.
			if (qLevel == 3){
				setQualityToggle.togHigh.isOn = true;
				setQualityToggle.togMedium.isOn = false;
				setQualityToggle.togLow.isOn = false;
				highQuality ();
			}
			if (qLevel == 2){
				setQualityToggle.togHigh.isOn = false;
				setQualityToggle.togMedium.isOn = true;
				setQualityToggle.togLow.isOn = false;
				mediumQuality ();
			}
			if (qLevel == 1){
				setQualityToggle.togHigh.isOn = false;
				setQualityToggle.togMedium.isOn = false;
				setQualityToggle.togLow.isOn = true;
				lowQuality ();
			}
		}	else if (qLevel == 1) {
			lowQuality ();
		} else if (qLevel == 2) {
			mediumQuality ();
		} else if (qLevel == 3) {
			highQuality ();
		}
	}

	/// <summary>
	/// Only stores the choice; the current scene does not change until a quality method runs, as
	/// Start does on a later load.
	/// </summary>
	public void lowQualityToggle (){
		PlayerPrefs.SetFloat ("screenResReduction", resolutionReductionLow);
		PlayerPrefs.SetFloat ("qualityLevel", 1f);
		PlayerPrefs.Save ();
	}

	public void lowQuality (){
		// Unity quality index 0 pairs with stored level 1, while medium uses index 1 and high uses
		// index 2.
		QualitySettings.SetQualityLevel (0);
		PlayerPrefs.SetFloat ("screenResReduction", resolutionReductionLow);
		PlayerPrefs.Save ();
		truck = GameObject.Find ("truckMain");
		// GameObject.Find returns only active objects, so a repeat call after hiding finds nothing
		// and the null checks skip it.
		dustStorm = GameObject.Find ("Dust Storm");

		if (dustStorm != null){
			dustStorm.SetActive (false);
		}
		if (background != null) {
			background.SetActive (false);
		}
		if (truck != null) {
			truck.SetActive (false);
		}
	}

	public void mediumQualityToggle (){
		PlayerPrefs.SetFloat ("screenResReduction", resolutionReductionMed);
		PlayerPrefs.SetFloat ("qualityLevel", 2f);
		PlayerPrefs.Save ();
	}

	public void mediumQuality () {
		QualitySettings.SetQualityLevel (1);
		PlayerPrefs.SetFloat ("screenResReduction", resolutionReductionMed);
		PlayerPrefs.Save ();
		// Medium hides only the dust storm and leaves the truck visible.
		dustStorm = GameObject.Find ("Dust Storm");

		if (dustStorm != null) {
			dustStorm.SetActive (false);
		}
	}

	public void highQualityToggle (){
		PlayerPrefs.SetFloat ("screenResReduction", resolutionReductionHigh);
		PlayerPrefs.SetFloat ("qualityLevel", 3f);
		PlayerPrefs.Save ();
	}

	public void highQuality () {
		// High hides nothing and re-enables nothing, so objects hidden earlier in the same scene
		// stay hidden.
		QualitySettings.SetQualityLevel (2);
		PlayerPrefs.SetFloat ("screenResReduction", resolutionReductionHigh);
		PlayerPrefs.Save ();
	}

	public void guideToggleOn () {
		// The On method stores 0 and the Off method stores 1, so code that reads guideSetting must
		// use the same mapping.
		PlayerPrefs.SetInt ("guideSetting", 0);
		PlayerPrefs.Save ();
		print ("turn guide to " + PlayerPrefs.GetInt ("guideSetting"));
	}

	public void guideToggleOff () {
		PlayerPrefs.SetInt ("guideSetting", 1);
		PlayerPrefs.Save ();
		print ("turn guide to " + PlayerPrefs.GetInt ("guideSetting"));
	}


}
