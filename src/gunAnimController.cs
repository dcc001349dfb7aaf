/*
 * Sets and clears the shoots and reloads bools on the animator; each setter that passes true needs
 * its matching False call, because nothing here resets these bools.
 */
using UnityEngine;

public class gunAnimController : MonoBehaviour {

	public Animator anim;
	
	// Use this for initialization
	void Start () {
		
	}

	public void shootGunAnim () {
		anim.SetBool("shoots", true);
	}
	public void shootGunAnimFalse (){
		anim.SetBool ("shoots", false);
	}

	public void reloadGunAnim () {
		anim.SetBool ("reloads", true);
	}
	public void reloadGunAnimFalse (){
		anim.SetBool ("reloads", false);
	}

	
}
