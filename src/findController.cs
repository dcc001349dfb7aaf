/*
 * Finds the gameController object at start and forwards bullet-firing and safety-catch calls to
 * its bulletManager and enableFire components.
 */
using UnityEngine;

public class findController : MonoBehaviour {

	private bulletManager bManager;
	private enableFire eFire;

	// Use this for initialization
	void Start () {
		// Start must run before the forwarding methods, which use these cached references.
		bManager = GameObject.Find("gameController").GetComponent<bulletManager>();
		eFire = bManager.GetComponent<enableFire>();
		if (bManager != null) {
			print ("controller found");
		}
	}

	public void firebullet(int bulletType){
		bManager.fireBullet(bulletType);
	}
	
	public void eFireSafetyOff(string bulletChoice){
		eFire.safetyCatchOff(bulletChoice);
	}

	public void eFireSafetyOn(string bulletChoice){
		eFire.safetyCatchOn(bulletChoice);
	}
}
