/*
 * Ramps the cart Animator's cartSpeed parameter by one stopStartSpeed step per frame. With
 * speedOveride set, it moves toward overideSpeed. Otherwise it moves down toward stoppedSpeed or
 * up toward setCartSpeed, depending on stopCart.
 */
using UnityEngine;

public class cartSpeedControl : MonoBehaviour {
	float targetCartSpeed;
	public Animator cartAnim;
	public bool stopCart;
	public bool speedOveride;
	public float setCartSpeed = 0.6f;
	public float stopStartSpeed = 0.01f;
	public float overideSpeed = 0.9f;
	public float stoppedSpeed = 0.01f;

	void Start () {
		targetCartSpeed = setCartSpeed;
	}

	void Update () {

		if (speedOveride) {
			cartAnim.SetFloat("cartSpeed",targetCartSpeed);
			if (targetCartSpeed > overideSpeed) {
				targetCartSpeed = targetCartSpeed - stopStartSpeed;
			}

			if (targetCartSpeed < overideSpeed) {
				targetCartSpeed = targetCartSpeed + stopStartSpeed;
			}
		} else {
			cartAnim.SetFloat("cartSpeed",targetCartSpeed);
			// With the defaults, stopping from 0.6 takes about 59 steps of 0.01; once the speed is
			// no longer above stoppedSpeed the Animator is disabled, and clearing stopCart
			// re-enables it and ramps back up.
			if (targetCartSpeed > stoppedSpeed) {
				if (stopCart) {
					targetCartSpeed = targetCartSpeed - stopStartSpeed;
				}
			} else {
				cartAnim.enabled = false;
			}

			if (!stopCart && targetCartSpeed < setCartSpeed) {
				print("speed is zero");
				cartAnim.enabled = true;
				targetCartSpeed = targetCartSpeed + stopStartSpeed;
			}
		}
			
	}
}
