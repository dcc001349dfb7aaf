using UnityEngine;

public class jointBreakAction : MonoBehaviour {

	public Rigidbody tincan;
	public Rigidbody dynamite;
	public float canForce;

	void OnJointBreak (float breakForce) {
		Debug.Log("Joint Broke!, force: " + breakForce);

		// If the tin can is still alive (not destroyed) then shoot it a bit off its path and detach it from the rest of the parent body.
		if (tincan){
			tincan.AddRelativeForce(0, canForce, 0, ForceMode.Impulse);
			tincan.transform.parent = null;
		}

		// If the dynamite is still alive, detach it as well.
		if (dynamite){
			print ("testy");
			dynamite.transform.parent = null;
		}
	}

}
