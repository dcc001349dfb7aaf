/*
 * Handles bullets and exploding tins landing on the ground. Awake looks up the scoreManager on
 * gameController and, through it, the bulletCharacters, bulletTime and cameraGunShake components.
 * OnCollisionEnter leaves a decal, smoke and a random hit sound for ordinary bullet tags and
 * destroys the bullet. Exploding bullets and exploding tins spawn a raised explosion effect and
 * push nearby rigidbodies through explodeTarget.
 */
using UnityEngine;

public class groundCollision : MonoBehaviour
{


    bulletCharacters bCharacters;
    bulletTime bTime;
    cameraGunShake camShake;
    scoreManager scrManager;
    [Header("Target Visual Effect")]
    public Transform shotPrefab;
    public Transform shotPrefabStrong;
    public Transform smokePrefab;
    public Transform explodePrefab;
    [Header("Target Audio")]
    public AudioClip targethit1;
    public AudioClip targethit2;
    public AudioClip targethit3;
    public AudioClip explosionGood;
    public AudioClip boing;

    public float explodeUpwards;
    [Header("Target Force Multiplier // for different targets")]
    public float upForce;
    public float backForce;
    public float sideForce;
    [Header("Explode setting (exploding bullet)")]
    public float explodeRadius = 0.2f;
    public float explodePower = 25.0f;
    public float canExplodeRadius = 1.0f;
    [Header("Slow-motion Force Compensation // '10'")]
    public float compensateExplosive = 10.0f;

    void Awake()
    {


        scrManager = GameObject.Find("gameController").GetComponent<scoreManager>();
        bCharacters = scrManager.GetComponent<bulletCharacters>();
        bTime = scrManager.GetComponent<bulletTime>();
        camShake = scrManager.GetComponent<cameraGunShake>();
    }

    void OnCollisionEnter(Collision collision)
    {
        // Split and ninja bullets are handled like the rest here: the colliding object itself is
        // destroyed, not its parent, and ninja bullets are removed whatever the ninja flag says.
        if (collision.gameObject.tag == "bulletStandard" || collision.gameObject.tag == "bulletBoomer" || collision.gameObject.tag == "bulletTwister" || collision.gameObject.tag == "bulletSplit" || collision.gameObject.tag == "bulletSplit2" || collision.gameObject.tag == "bulletNinja" || collision.gameObject.tag == "bulletStrongman")
        {

            // Find the closest collision point
            ContactPoint contact = collision.contacts[0];
            // Rotate the object so that the z axis is alligned with the surface normal
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            // Instantiate a shot object decal
            Instantiate(shotPrefab, pos, rot);
            Instantiate(smokePrefab, pos, rot);
            playSoundTargetHit();
            Destroy(collision.gameObject);
        }


        //for exploding bullet

        if (collision.gameObject.tag == "bulletExploding")
        {

            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Vector3 force = contact.normal * bCharacters.bulletForceExploding;
            // Raises the point by 0.1 on world Y; both the explosion effect and the blast centre
            // use the raised point.
            pos.y = pos.y + 0.1f;

            Instantiate(explodePrefab, pos, rot);

            Destroy(collision.gameObject);


            force.x = force.x + bCharacters.sideForceExploding + sideForce;
            force.y = force.y + bCharacters.upwardForceExploding + upForce;
            force.z = force.z + bCharacters.backwardForceExploding + backForce;

            explodeTarget(explodeRadius, explodePower, rot, pos);
        }

        if (collision.gameObject.tag == "explodingTin")
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Vector3 force = contact.normal * bCharacters.bulletForceExploding;

            print("explode tin hit floor");

            Instantiate(shotPrefabStrong, pos, rot);

            // The tin is deactivated rather than destroyed, so it stays in the scene but no longer
            // renders or collides.
            collision.gameObject.SetActive(false);

            // The decal above uses the contact point; only the explosion effect and the blast
            // centre get the 0.1 lift.
            pos.y = pos.y + 0.1f;
            Instantiate(explodePrefab, pos, rot);

            force.x = force.x + bCharacters.sideForceExploding + sideForce;
            force.y = force.y + bCharacters.upwardForceExploding + upForce;
            force.z = force.z + bCharacters.backwardForceExploding + backForce;

            explodeTarget(explodeRadius, explodePower, rot, pos);
        }
    }

    /// <summary>
    /// Picks one of three clips with equal odds and plays it through this object's AudioSource.
    /// </summary>
    void playSoundTargetHit()
    {
        int i = Random.Range(0, 3); // 0, 1, 2
        if (i == 0)
        {
            GetComponent<AudioSource>().PlayOneShot(targethit1);
        }
        else if (i == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(targethit2);
        }
        else if (i == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(targethit3);
        }
    }

    /// <summary>
    /// Scales power up during slow motion, then plays the blast sound, shakes the camera and pushes
    /// rigidbodies found within explodeRadius.
    /// </summary>
    void explodeTarget(float expRad, float expPow, Quaternion rot, Vector3 pos)
    {
        // A product below 1, such as 0 when base and current speed are equal, is raised to 1, so
        // the multiplier is never below 1.
        float slowMoComp = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensateExplosive;
        if (slowMoComp < 1)
        {
            slowMoComp = 1.0f;
        }

        // The compensated power is kept for this explosion only.
        expPow = expPow * slowMoComp;

        GetComponent<AudioSource>().PlayOneShot(explosionGood);

        camShake.explosionShake(0.5f, 0.2f, 100, 50);

        // Get nearby objects
        Collider[] hitColliders = Physics.OverlapSphere(pos, explodeRadius);

        foreach (Collider col in hitColliders)
        {

            // Falloff uses canExplodeRadius, 1.0 by default, while bodies are gathered within
            // explodeRadius, 0.2 by default, so every body found lies well inside the falloff
            // range and gets most of the power. Only colliders whose own GameObject has a
            // Rigidbody are pushed.
            if (col && col.GetComponent<Rigidbody>())
                col.GetComponent<Rigidbody>().AddExplosionForce(expPow, pos, canExplodeRadius, explodeUpwards);
        }
    }
}
