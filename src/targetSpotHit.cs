using UnityEngine;

/// <summary>
/// The target spot can't be hit while its collider is off, as while the cart is in the gate.
/// </summary>
public class targetSpotHit : MonoBehaviour {

	public void disableTargetSpot () {
		GetComponent<Collider>().enabled = false;
	}

	public void enableTargetSpot () {
		GetComponent<Collider>().enabled = true;
	}
}
