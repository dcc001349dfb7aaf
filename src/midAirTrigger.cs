using UnityEngine;

/// <summary>
/// Scores a mid-air shot when a bullet enters before the tin touches ground. tinHasHitFloor is
/// never reset here, so once grounded the tin cannot score again.
/// </summary>
public class midAirTrigger : MonoBehaviour {

	//bools
	public bool tinHasHitFloor;
	
	//managers
	private scoreManager scrManager;
	private soundManager sManager;

	//variables
	private Collider[] colliders;
	private float radius = 0.15f; //radius of sphere around bullet contact area
	private int colliderNumber = 3; //if more than 3 colliders are hitting the radius then it's more than 1 bullet trigger
	private int splitColliderNumber = 4; //if splitbullet is hitting then this is the collider number
	
	void Awake () {
		scrManager = GameObject.Find ("gameController").GetComponent<scoreManager> ();
		sManager = scrManager.GetComponent<soundManager> ();
	}
	
	void scoreMidAir () {
		scrManager.addScore(scrManager.movingTargetValue);
		sManager.Cheers ();
	}
	
	void OnTriggerEnter (Collider other) {
		//check if tin hasn't hit floor before a mid air shot is being achieved
		if (other.tag == "targetGround") {
			tinHasHitFloor = true;
		}
		
		//get array of colliders in bullet radius
		colliders = Physics.OverlapSphere(transform.position, radius);
		
		if (!tinHasHitFloor) {
		
		if (other.tag == "bulletStandard" || other.tag == "bulletTwister" || other.tag == "bulletBoomer" || other.tag == "bulletStrongman" || other.tag == "bulletNinja" || other.tag == "bulletExploding") {
			
			if (colliders.Length <= colliderNumber) {

					print ("MID-AIR SHOT!"); scoreMidAir ();
					return;
					
				} else if (colliders.Length > colliderNumber) {
					print ("I'm touching something - non split");
				}
		}
		
		}
		
		// A split bullet is allowed 4 colliders when its twin bulletSplit2 is nearby. The next
		// block checks against 3 otherwise. Each path returns after scoring, so one entry scores
		// at most once.
		if (!tinHasHitFloor && other.tag == "bulletSplit") {
			
			for (int i = 0; i < colliders.Length; i++) {
				
				if (colliders [i].tag == "bulletSplit2") {
					
					if (colliders.Length <= splitColliderNumber) {

						print ("MID-AIR SHOT!"); scoreMidAir ();
						return;
						
					} else if (colliders.Length > splitColliderNumber) {
						print ("I'm touching something");
					}
					
					print ("2 split colliders hitting");
				}
			}
		}
		
		if (!tinHasHitFloor && other.tag == "bulletSplit") {
			
			for (int i = 0; i < colliders.Length; i++) {
				
				if (colliders [i].tag != "bulletSplit2") {
					
					if (colliders.Length <= colliderNumber) {

						print ("MID-AIR SHOT!"); scoreMidAir ();
						return;
						
					} else if (colliders.Length > colliderNumber) {
						print ("I'm touching something");
					}
				}
			} 
		}
	}
}
