/*
 * Sets an animator parameter from two inspector values at start, plays fuse and explosion clips,
 * and pushes the rigidbodies near this object when dynamiteExplode is called.
 */
using UnityEngine;

public class dynamiteCountdown : MonoBehaviour {
	public Animator dynamiteAnim;
	[Header("Countdown in Seconds")]
	public float animationLength = 20.0f;
	public float countDownSpeed = 10.0f;
	public float dExplosionForce = 1.0f;
	public float dExplosionRadius = 1.0f;
	public float explosiveUpwards;
	public AudioClip fuse;
	public AudioClip explosion;
	private AudioSource audio;

	// Use this for initialization
	void Start () {
		// The parameter is a ratio of the two fields; the defaults 10 and 20 give 0.5.
		dynamiteAnim.SetFloat ("countdownSpeed", countDownSpeed/animationLength);

		audio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void dynamiteExplode () {
		// Uses the source cached in Start, so Start must run before this; stopping first cuts off
		// a clip that is still playing, such as the fuse.
		audio.Stop();
		GetComponent<AudioSource>().PlayOneShot (explosion);
		Vector3 explosionPos = transform.position;
		print ("explosionPos = " + explosionPos);
		Collider[] colliders = Physics.OverlapSphere(explosionPos, dExplosionRadius);
		// AddExplosionForce weakens with distance, out to dExplosionRadius; colliders without a
		// Rigidbody are skipped, and a body with several colliders in range is pushed once per
		// collider.
		foreach (Collider hit in colliders)
		{
			if (hit && hit.GetComponent<Rigidbody>())
				hit.GetComponent<Rigidbody>().AddExplosionForce(dExplosionForce, explosionPos, dExplosionRadius, explosiveUpwards);
		}

	}

	public void lightfuse () {
		GetComponent<AudioSource>().PlayOneShot (fuse);
	}
	
}
