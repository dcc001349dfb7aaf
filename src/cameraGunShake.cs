/*
 * Shakes the main camera's position through DOTween, passing duration, strength, vibrato and
 * randomness straight on.
 */
using UnityEngine;
using DG.Tweening;

public class cameraGunShake : MonoBehaviour {

	public void explosionShake (float duration, float strength, int vibrato, float randomness) {
		Camera.main.DOShakePosition (duration, strength, vibrato, randomness);
	}
}
