/*
 * Picks the gun the player has unlocked for the current stage and tunes shooting to match. Awake
 * reads three PlayerPrefs strings keyed by stageNumber, such as stage2goldUltimate. The first one
 * equal to "yes", checked in the order gold, silver, bronze, decides the tier. For a metal tier it
 * hides the stock gun and chamber renderers, spawns and parents that tier's pieces, sets
 * bulletManager's barrelSpinSpeed and fullReloadSpeed, and loads an animator controller from
 * Resources. With no tier, the stock gun and standard speeds stay.
 */
using UnityEngine;

public class gunSpeed : MonoBehaviour {

	private bulletManager bManager;
	private levelManager lManager;

	public GameObject gunParent;
	public Transform gunParentAttached;
	public Renderer gunParentRenderer;
	public GameObject chamberParent;
	public Transform chamberParentAttached;
	public Renderer chamberParentRenderer;
	public GameObject hammerParent;
	public Transform hammerParentAttached;
	public Renderer hammerParentRenderer;
	public GameObject mechParent;
	public Transform mechParentAttached;
	public Renderer mechParentRenderer;

	public GameObject bronzeGun;
	public GameObject silverGun;
	public GameObject goldGun;
	public GameObject bronzeChamber;
	public GameObject silverChamber;
	public GameObject goldChamber;
	public Animator thisAnim;

	public float barrelSpeedStandard = 0.15f;
	public float barrelSpeedBronze = 0.12f;
	public float barrelSpeedSilver = 0.09f;
	public float barrelSpeedGold = 0.06f;

	public float reloadSpeedStandard = 1.0f;
	public float reloadSpeedBronze = 0.8f;
	public float reloadSpeedSilver = 0.6f;
	public float reloadSpeedGold = 0.4f;

	void Awake () {
		// Both managers sit on gameController, and lManager must be found before the keys below
		// because they are built from its stageNumber.
		bManager = GameObject.Find("gameController").GetComponent<bulletManager>();
		lManager = bManager.GetComponent<levelManager>();

		// A missing key returns the empty default, which never equals "yes", so that tier counts
		// as locked.
		string stageBronze = PlayerPrefs.GetString ("stage" + lManager.stageNumber + "bronzeUltimate", string.Empty);
		string stageSilver = PlayerPrefs.GetString ("stage" + lManager.stageNumber + "silverUltimate", string.Empty);
		string stageGold = PlayerPrefs.GetString ("stage" + lManager.stageNumber + "goldUltimate", string.Empty);
		
		// Gold is checked first, so a stage with all three keys set gets only the gold gun.
		if (stageGold == "yes") {
			gunParentRenderer.enabled  = false;
			chamberParentRenderer.enabled = false;

			GameObject newGun  = Instantiate (goldGun, gunParent.transform.position, gunParent.transform.rotation);
			Vector3 pos = chamberParent.transform.position;
			// The spawned chamber sits 0.15 further along world z and 0.235 higher along world y
			// than the stock chamber; a chamber at (0, 1, 2) spawns at (0, 1.235, 2.15).
			pos.z = pos.z + 0.15f;
			pos.y = pos.y + 0.235f;
			GameObject newChamber = Instantiate (goldChamber, pos, chamberParent.transform.rotation);

			// Setting parent keeps each piece's world pose, and the pieces then move with the
			// attached transforms.
			newGun.transform.parent = gunParentAttached;
			newChamber.transform.parent = chamberParentAttached;

			// Higher tiers use lower values: gold sets 0.06 and 0.4, where standard sets 0.15 and
			// 1.0.
			bManager.barrelSpinSpeed = barrelSpeedGold;
			bManager.fullReloadSpeed = reloadSpeedGold;
			// Resources.Load returns null when no asset has this name under a Resources folder,
			// and the as cast also gives null for an asset that is not a controller.
			thisAnim.runtimeAnimatorController = Resources.Load ("gunControllerGolden") as RuntimeAnimatorController;
			
		} else if (stageSilver == "yes") {
			gunParentRenderer.enabled  = false;
			chamberParentRenderer.enabled = false;

			GameObject newGun = Instantiate (silverGun, gunParent.transform.position, gunParent.transform.rotation);
			Vector3 pos = chamberParent.transform.position;
			pos.z = pos.z + 0.15f;
			pos.y = pos.y + 0.235f;
			GameObject newChamber = Instantiate (silverChamber, pos, chamberParent.transform.rotation);

			newGun.transform.parent = gunParentAttached;
			newChamber.transform.parent = chamberParentAttached;

			bManager.barrelSpinSpeed = barrelSpeedSilver;
			bManager.fullReloadSpeed = reloadSpeedSilver;
			thisAnim.runtimeAnimatorController = Resources.Load ("gunControllerSilvern") as RuntimeAnimatorController;

		} else if (stageBronze == "yes") {
			gunParentRenderer.enabled  = false;
			chamberParentRenderer.enabled = false;
			
			GameObject newGun = Instantiate (bronzeGun, gunParent.transform.position, gunParent.transform.rotation);
			Vector3 pos = chamberParent.transform.position;
			pos.z = pos.z + 0.15f;
			pos.y = pos.y + 0.235f;
			GameObject newChamber = Instantiate (bronzeChamber, pos, chamberParent.transform.rotation);

			newGun.transform.parent = gunParentAttached;
			newChamber.transform.parent = chamberParentAttached;

			bManager.barrelSpinSpeed = barrelSpeedBronze;
			bManager.fullReloadSpeed = reloadSpeedBronze;
			thisAnim.runtimeAnimatorController = Resources.Load ("gunControllerBronzen") as RuntimeAnimatorController;

		} else {
			print ("no achievements - set standard gun");
			// Only the gun renderer is re-enabled; the chamber renderer keeps whatever state the
			// scene gave it.
			gunParentRenderer.enabled = true;

			bManager.barrelSpinSpeed = barrelSpeedStandard;
			bManager.fullReloadSpeed = reloadSpeedStandard;
		}

	}

	// Use this for initialization
	void Start () {
	}
}
