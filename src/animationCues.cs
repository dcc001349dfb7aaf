/*
 * Public methods that switch between octopus and tentacle animations. Each tentacle or eat method
 * enables one of four Animators, restarts its clip and disables the other three, so only one of
 * them runs at a time. The octo methods fire triggers on the octopus Animator instead, and two of
 * them also move the crosshair's rest position.
 */
using UnityEngine;

public class animationCues : MonoBehaviour {
	
	public Animator octopusAnim;
	public Animator largeTentacle01anim;
	public Animator largeTentacle02anim;
	public Animator largeTentacle03anim;
	public crossHairPosition crossHairPos;
	public Animator eat01anim;
	public levelManager lManager;
	
	/// <summary>
	/// Play with a normalized time of 0 on layer 0 restarts the clip from its first frame, even if
	/// that clip is already playing.
	/// </summary>
	public void enableLargeTentacle01 () {
		largeTentacle01anim.enabled = true;
		largeTentacle01anim.Play ("tentacleLarge01anim", 0, 0.0f);
		largeTentacle02anim.enabled = false;
		largeTentacle03anim.enabled = false;
		eat01anim.enabled = false;
	}
	
	public void enableLargeTentacle02 () {
		largeTentacle01anim.enabled = false;
		largeTentacle02anim.enabled = true;
		largeTentacle02anim.Play ("tentacleLarge02anim", 0, 0.0f);
		largeTentacle03anim.enabled = false;
		eat01anim.enabled = false;
	}
	
	public void enableLargeTentacle03 () {
		largeTentacle01anim.enabled = false;
		largeTentacle02anim.enabled = false;
		largeTentacle03anim.enabled = true;
		largeTentacle03anim.Play ("tentacleLarge03anim", 0, 0.0f);
		eat01anim.enabled = false;
	}

	public void enableEat01 () {
		largeTentacle01anim.enabled = false;
		largeTentacle02anim.enabled = false;
		largeTentacle03anim.enabled = false;
		eat01anim.enabled = true;
		eat01anim.Play ("octopusEat1", 0, 0.0f);
	}
	
	public void octoLookRight() {
		octopusAnim.SetTrigger("lookRight");
	}

	public void octoLookBehind() {
		octopusAnim.SetTrigger("lookBehind");
	}

	/// <summary>
	/// Besides firing the trigger, this sets the crosshair's movingCenterRestPos to 3, while
	/// octoStart sets it to 6.
	/// </summary>
	public void octoEat1() {
		print("outo eat has run");
		octopusAnim.SetTrigger("octoEat01");
		crossHairPos.movingCenterRestPos = 3f;
	}

	public void octoStart() {
		print("outo eat has run");
		octopusAnim.SetTrigger("octoStart");
		crossHairPos.movingCenterRestPos = 6f;
	}
}
