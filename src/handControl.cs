using UnityEngine;

public class handControl : MonoBehaviour {

	public Animator handAnim;
	public jointBreakHand jbHand;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void turnOffAnim () {

			handAnim.enabled = false;
	}

}
