/*
 * Reacts to bullets striking a fence, picking a branch by the colliding object's tag. Plain
 * bullets leave a decal and smoke and are destroyed, and split bullets have their parent removed.
 * Ninja bullets leave smoke and are removed only when the shared ninjaKillBullet flag is set.
 * Exploding bullets spawn blast effects and push nearby rigidbodies through explodeTarget. Start
 * must find an object named gameController carrying bulletCharacters, bulletTime and
 * cameraGunShake before any hit, since the handlers read them.
 */
using UnityEngine;

public class fenceCollision : MonoBehaviour
{

    bulletCharacters bCharacters;
    bulletTime bTime;
    cameraGunShake camShake;
    [Header("Target Visual Effect")]
    public Transform shotPrefab;
    public Transform shotPrefabStrong;
    public Transform smokePrefab;
    public Transform explodePrefab;
    public Transform ninjaSmokePrefab;
    public Transform bulletHolePrefab;
    public Transform gunObject;
    [Header("Target Audio")]
    public AudioClip targethit1;
    public AudioClip targethit2;
    public AudioClip targethit3;
    public AudioClip explosionGood;
    public AudioClip ninjaShout;

    public float explodeUpwards;
    [Header("Target Force Multiplier // for different targets")]
    public float upForce;
    public float backForce;
    public float sideForce;
    [Header("Explode setting (exploding bullet)")]
    public float explodeRadius = 0.2f;
    public float explodePower = 25.0f;
    [Header("Slow-motion Force Compensation // '10'")]
    public float compensateExplosive = 10.0f;

    void Start()
    {
        bCharacters = GameObject.Find("gameController").GetComponent<bulletCharacters>();
        bTime = bCharacters.GetComponent<bulletTime>();
        camShake = bCharacters.GetComponent<cameraGunShake>();
    }

    void OnCollisionEnter(Collision collision)
    {
        print("something hit me");
        // Each matching tag leaves effects at the first contact point; a tag matched by none of
        // the branches only produces the log above.
        if (collision.gameObject.tag == "bulletStandard" || collision.gameObject.tag == "bulletBoomer" || collision.gameObject.tag == "bulletTwister" || collision.gameObject.tag == "bulletStrongman")
        {
            print("should be dead standard");
            // Find the closest collision point
            ContactPoint contact = collision.contacts[0];
            // Rotate the object so that the z axis is alligned with the surface normal
            Vector3 pos = contact.point;
            // Maps the prefab's up axis onto the surface normal so effects face out of the fence.
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            // Instantiate a shot object decal
            Instantiate(shotPrefab, pos, rot);
            Instantiate(smokePrefab, pos, rot);
            playSoundTargetHit();

            Destroy(collision.gameObject);

        }

        //for splitting bullets
        if (collision.gameObject.tag == "bulletSplit")
        {
            print("split 1 bullet has hit");
            // Find the closest collision point
            ContactPoint contact = collision.contacts[0];



            // Destroys the parent of the split piece, so the piece and every sibling under that
            // parent go with it; the contact was read just before.
            Destroy(collision.transform.parent.gameObject);
            print("split 1 should be dead");
            // Rotate the object so that the z axis is alligned with the surface normal
            Vector3 pos = contact.point;
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            // Instantiate a shot object decal
            Instantiate(shotPrefab, pos, rot);
            Instantiate(smokePrefab, pos, rot);

            playSoundTargetHit();

        }


        if (collision.gameObject.tag == "bulletSplit2")
        {
            print("split 2 bullet has hit");
            // Find the closest collision point
            ContactPoint contact = collision.contacts[0];
            Destroy(collision.transform.parent.gameObject);
            print("split 2 should be dead");
            // Rotate the object so that the z axis is alligned with the surface normal
            Vector3 pos = contact.point;
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            // Instantiate a shot object decal
            Instantiate(shotPrefab, pos, rot);
            Instantiate(smokePrefab, pos, rot);

            playSoundTargetHit();

        }


        //for ninja bullet
        if (collision.gameObject.tag == "bulletNinja")
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            print("bullet nija hit wood");
            Instantiate(ninjaSmokePrefab, pos, rot);

            playSoundNinja();
            // Without the flag the ninja bullet is left in the scene after the hit.
            if (bCharacters.ninjaKillBullet)
            {
                Destroy(collision.gameObject);
            }
        }


        //for exploding bullet

        if (collision.gameObject.tag == "bulletExploding")
        {

            //get collder detals.
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Vector3 force = contact.normal * bCharacters.bulletForceExploding;

            Instantiate(smokePrefab, pos, rot);
            Instantiate(shotPrefabStrong, pos, rot);
            // Exploding hits use the stronger decal and add an explosion effect on top of the
            // smoke.
            Instantiate(explodePrefab, pos, rot);

            Destroy(collision.gameObject);

            force.x = force.x + bCharacters.sideForceExploding + sideForce;
            force.y = force.y + bCharacters.upwardForceExploding + upForce;
            force.z = force.z + bCharacters.backwardForceExploding + backForce;

            explodeTarget(explodeRadius, explodePower, rot, pos);

        }

    }


    /// <summary>
    /// Plays one of three hit clips, each with equal chance, through this object's AudioSource,
    /// which must exist.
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


    void playSoundNinja()
    {
        int i = Random.Range(0, 3); // 0, 1, 2
        if (i == 0)
        {
            // PlayClipAtPoint plays through a temporary source at the fence position, so this
            // needs no AudioSource on the fence.
            AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
        }
        else if (i == 1)
        {
            AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
        }
        else if (i == 2)
        {
            AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
        }
    }



    /// <summary>
    /// Plays the blast sound, shakes the camera, scales power up during slow motion and pushes
    /// rigidbodies whose colliders lie inside a sphere of radius explodeRadius around the contact.
    /// </summary>
    void explodeTarget(float expRad, float expPow, Quaternion rot, Vector3 pos)
    {
        GetComponent<AudioSource>().PlayOneShot(explosionGood);

        camShake.explosionShake(0.5f, 0.2f, 100, 50);



        //explosion compensation
        float slowMoComp = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensateExplosive;
        // Any product below 1, including 0 when base and current speed match or a negative one,
        // becomes 1, so the multiplier is never below 1; example: 25 stays 25.
        if (slowMoComp < 1)
        {
            slowMoComp = 1.0f;
        }

        // The compensated power is kept for this explosion only. Example: 25 becomes 200 with a
        // factor of 8.
        expPow = expPow * slowMoComp;

        // Get nearby objects



        Collider[] hitColliders = Physics.OverlapSphere(pos, explodeRadius);

        // Only colliders whose own GameObject carries a Rigidbody are pushed, so a collider on a
        // child of a rigidbody is skipped. The falloff radius equals the search radius, so bodies
        // near the sphere's edge get almost no force.
        foreach (Collider col in hitColliders)
        {

            if (col && col.GetComponent<Rigidbody>())
                col.GetComponent<Rigidbody>().AddExplosionForce(expPow, pos, explodeRadius, explodeUpwards);
        }
    }
}
