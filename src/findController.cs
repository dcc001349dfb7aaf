using UnityEngine;

public class findController : MonoBehaviour {

	private bulletManager bManager;
	private enableFire eFire;

	// Use this for initialization
	void Start () {
		bManager = GameObject.Find("gameController").GetComponent<bulletManager>();
		eFire = bManager.GetComponent<enableFire>();
		if (bManager != null) {
			print ("controller found");
		}
	}

	public void firebullet(int bulletT){
		bManager.fireBullet(bulletT);
	}
	
	public void eFireSafetyOff(string Btype){
		eFire.safetyCatchOff(Btype);
	}

	public void eFireSafetyOn(string Btype){
		eFire.safetyCatchOn(Btype);
	}
}
