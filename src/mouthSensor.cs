/*
 * Destroys any object tagged tin that enters the trigger; in levels with the dontLoseTins rule, it
 * also marks tins as lost and ends the level with 0.
 */
using UnityEngine;

public class mouthSensor : MonoBehaviour {

	public levelManager lManager;

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "tin") {
			print ("tin has been bitten");
			Destroy (other.gameObject);
			
			//End level
			if (lManager.dontLoseTins) {
				lManager.lostTins = true;
				lManager.endLevel (0); //end level
			}
		}
	}
	
}
