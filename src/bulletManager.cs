using UnityEngine;

/// <summary>
/// The six-chamber gun. Each shot spawns the chosen bullet named bullet0 to bullet5 in turn on the
/// bullet's path, then the chamber turns; an empty gun reloads all six. No shot fires until either
/// is done. gunLoaded says the gun still holds bullets: false from the last shot until the reload.
/// </summary>
public class bulletManager : MonoBehaviour {

	[Header ("Bullets by type: 0 standard, 1 twister, 2 boomer, 3 strongman, 4 ninja, 5 split, 6 exploding")]
	public GameObject[] bulletPrefabs;
	public Transform muzzle;
	public float bulletSpeed = 10f;
	[Header ("Chamber")]
	public int chamberSize = 6;
	public int bulletsInChamber = 6;
	public int bulletsFired;
	public bool gunLoaded = true;
	public float barrelSpinSpeed = 0.15f;
	public float fullReloadSpeed = 1f;
	[Header ("Bullet State")]
	public bool sloMoOn;
	public float splitBulletAngle;
	private soundManager sManager;
	private enableFire eFire;
	private bool chamberTurning;

	void Awake () {
		sManager = GetComponent<soundManager>();
		eFire = GetComponent<enableFire>();
	}

	public void fireBullet (int bulletType) {
		if (!gunLoaded || chamberTurning) {
			print ("gun not loaded");
			return;
		}
		GameObject bullet = Instantiate (bulletPrefabs[bulletType], muzzle.position, muzzle.rotation);
		bullet.name = "bullet" + bulletsFired;
		bullet.transform.parent = eFire.bPath;
		bullet.GetComponent<Rigidbody>().AddForce (muzzle.forward * bulletSpeed, ForceMode.VelocityChange);
		sManager.gunShot ();

		// After the sixth shot the count wraps to 0, so the last bullet fired is bullet5.
		bulletsFired = bulletsFired + 1;
		if (bulletsFired == chamberSize) {
			bulletsFired = 0;
		}
		bulletsInChamber = bulletsInChamber - 1;
		if (bulletsInChamber == 0) {
			gunLoaded = false;
			Invoke ("reloadGun", fullReloadSpeed);
		} else {
			chamberTurning = true;
			Invoke ("chamberTurned", barrelSpinSpeed);
		}
	}

	void chamberTurned () {
		chamberTurning = false;
	}

	void reloadGun () {
		bulletsInChamber = chamberSize;
		gunLoaded = true;
	}
}
