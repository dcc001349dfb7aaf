/*
 * Drives a shootable target's reaction to physics collisions. Awake caches shared managers from
 * the "gameController" object along with this target's starting name, position and rotation, which
 * resetTin later restores. OnCollisionEnter first lets detectCollisionType update the ground latch
 * and the per-flight hit counter that gates scoring. It then branches on the other object's tag.
 * Each bullet branch spawns effects, plays sounds, and pushes the target through targetForcePoint;
 * explosive targets also blow up through explosiveTarget or explosiveTargetNoSound. Every force
 * path is scaled up by how far the bullet-time speed has dropped below its base speed.
 */
using UnityEngine;

public class targetCollision : MonoBehaviour
{

    soundManager sManager;
    levelManager lManager;
    bulletManager bManager;
    bulletCharacters bCharacters;
    bulletTime bTime;
    cameraGunShake camShake;
    Vector3 prefabPos;
    Quaternion rotatePos;

    SkinnedMeshRenderer skinnedMeshRenderer;
    scoreManager scrManager;

    /// <summary>
    /// Counts split-bullet hits; only the first one (value 0 before incrementing) may detonate an
    /// explosive target, and nothing here resets it.
    /// </summary>
    int hasRan = 0;

    /// <summary>
    /// Number of bullet hits since the target was last in contact with a "static" object; scoring
    /// happens only when this reaches exactly 1.
    /// </summary>
    int bulletHasHit = 0;
    /// <summary>
    /// Latches true on the first ground contact, so bullets that hit the target after it has landed
    /// add no score. Nothing in this class clears it, resetTin included.
    /// </summary>
    bool hasCollidedGround;



    /// <summary>
    /// Receives every impulse and torque from targetForcePoint; Awake writes maxAngVelocity into
    /// it, so it must be assigned in the inspector.
    /// </summary>
    public Rigidbody tinRigidBody;

    [Header("Target is Explosive")]
    public bool explosive;
    public float explosiveRadius;
    public float explosivePower;
    public float explosiveUpwards;

    [Header("Target is Moving")]
    public bool tinMovingCart;

    [Header("Target Audio")]
    public AudioClip targethit1;
    public AudioClip targethit2;
    public AudioClip targethit3;
    public AudioClip peown1;
    public AudioClip peown2;
    public AudioClip peown3;
    public AudioClip explosionGood;
    public AudioClip ninjaShout;
    public AudioClip kick1;
    public AudioClip kick2;
    public AudioClip kick3;
    public AudioClip fart01;
    public AudioClip fart02;
    public AudioClip fart03;
    public AudioClip fart04;
    public AudioClip fart05;
    public AudioClip fart06;
    public AudioClip groundhit;

    [Header("Target Visual Effect")]
    public Transform shotPrefab;
    public Transform smokePrefab;
    public Transform explosionPrefab;
    public Transform ninjaSmokePrefab;
    public Transform bulletHolePrefab;

    [Header("Target Force Multiplier // for different targets")]
    public float upForce;
    public float backForce;
    public float sideForce;
    public float spinForce;

    [Header("Explode setting (exploding bullet)")]
    public float explodeRadius;
    public float explodePower;
    public float explodeUpwards;

    string nameOfThis;
    Vector3 positionOfThis;
    Quaternion rotationOfThis;

    [Header("Max Angular Velocity")]
    public int maxAngVelocity = 15;

    [Header("Target Tag")]
    public string tagName = string.Empty;

    /// <summary>
    /// Radius of the OverlapSphere that explosiveTarget and explosiveTargetNoSound use to pick
    /// bodies. The falloff radius passed to AddExplosionForce is explosiveRadius, so the two values
    /// are independent.
    /// </summary>
    public float CanExplodeRadius = 1.0f;

    [Header("Slow-motion Force Compensation // '10'")]
    public float compensate = 2.0f;
    public float compensateExplosive = 10.0f;

    [Header("Spin Bullet Up Force")]
    public float spinPowerReduction = 4.0f;
    public float spinSidePowerReduction = 4.0f;

    void Awake()
    {
        // Must run before any hit adds torque; a null tinRigidBody throws here and stops the rest
        // of Awake from caching the managers.
        tinRigidBody.maxAngularVelocity = maxAngVelocity;

        // The name and pose are captured once at load, so resetTin restores this starting state
        // rather than any later pose.
        nameOfThis = this.name;
        positionOfThis = this.transform.position;
        rotationOfThis = this.transform.rotation;

        skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();

        // Every later manager lookup goes through this object. If no object named "gameController"
        // exists, Find returns null and this line throws.
        sManager = GameObject.Find("gameController").GetComponent<soundManager>();
        scrManager = sManager.GetComponent<scoreManager>();
        lManager = sManager.GetComponent<levelManager>();
        bCharacters = sManager.GetComponent<bulletCharacters>();
        bTime = sManager.GetComponent<bulletTime>();
        camShake = sManager.GetComponent<cameraGunShake>();
    }

    void Start()
    {
        // Each target runs this, and each writes the same level totals into the remaining
        // counters, so the counters end at the level's starting totals however many targets exist.
        lManager.tinsRemaining = lManager.tinNum;
        lManager.explodeTinsRemaining = lManager.explodeTinNum;
    }

    /// <summary>
    /// Restores the cached pose, reactivates the object and restores its name; with reset false it
    /// does nothing. Velocity and the scoring counters are left as they are.
    /// </summary>
    public void resetTin(bool reset)
    {
        if (reset == true)
        {
            this.transform.position = positionOfThis;
            this.transform.rotation = rotationOfThis;
            this.gameObject.SetActive(true);
            this.gameObject.name = nameOfThis;
        }

    }

    /// <summary>
    /// Updates the scoring state from the other object's tag before OnCollisionEnter reacts. A
    /// "static" contact zeroes the counter, so the next airborne bullet hit scores again. For
    /// example, bullet (scores), bullet (no score), static contact, bullet (scores again). The
    /// colName argument is not read.
    /// </summary>
    void detectCollisionType(string col, string colName)
    {
        
        if (col == "ground" && hasCollidedGround == false)
        {
            hasCollidedGround = true;
        }

        if (col == "static")
        {
            bulletHasHit = 0;
        }

        // Only the eight bullet tags listed here count as hits; "cowFeet" and tagName contacts
        // never score through this path.
        if (col == "bulletStandard" || col == "bulletTwister" || col == "bulletBoomer" || col == "bulletStrongman" || col == "bulletNinja" || col == "bulletSplit" || col == "bulletSplit2" || col == "bulletExploding")
        {
            if (hasCollidedGround == false)
            {
                bulletHasHit = bulletHasHit + 1;
                if (bulletHasHit == 1)
                {
                    scrManager.addScore(scrManager.singleHitValue);
                }
            }
        }
    }

    void OnCollisionEnter (Collision collision)
    {
        detectCollisionType(collision.gameObject.tag, collision.gameObject.name);

        // Explosive targets skip the ground sound and are not detached from their parent by a
        // ground hit.
        if (explosive == false && collision.gameObject.tag == "ground")
        {
            playSoundGroundHit();
            if (this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }


        // The tag checks below are independent ifs, not else-ifs, so one collision can match this
        // check and a bullet branch and play overlapping sounds.
        if (collision.gameObject.tag == tagName)
        {
            playSoundTargetHit();
        }

        //standard // normal tin can
        if (collision.gameObject.tag == "bulletStandard")
        {
            // Only the first contact point is used. Its normal orients the effects (prefab up axis
            // along the normal) and seeds the push and spin vectors.
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;

            Vector3 forceContact = contact.normal;
            Vector3 spinForceContact = contact.normal;

            Instantiate(shotPrefab, pos, rot);
            Instantiate(smokePrefab, pos, rot);
            playSoundTargetHit();
            playSoundPeown();
            Destroy(collision.gameObject);

            // The push is the contact normal plus the bullet's and this target's offsets along the
            // world axes. Example: normal (0,0,-1), standard side/up/back 0/3/5 and target offsets
            // 0/1/1 give (0, 4, 5).
            forceContact.x = forceContact.x + bCharacters.sideForceStandard + sideForce;
            forceContact.y = forceContact.y + bCharacters.upwardForceStandard + upForce;
            forceContact.z = forceContact.z + bCharacters.backwardForceStandard + backForce;

            targetForcePoint(forceContact, spinForceContact, pos);

            if (explosive == true)
            {
                // Called after the push has been applied. explosiveTarget deactivates this object,
                // so the later blend-shape and unparent steps act on an inactive object.
                explosiveTarget(rot, pos);
            }

            // Picks one blend shape from the world height of the hit. y ≥ 1.2 sets shape 0, y ≤
            // 1.0 sets shape 1, and anything in between sets shape 2; for example, y = 1.1 sets
            // shape 2. Weights are only ever set to 100 and are never cleared here.
            if (skinnedMeshRenderer != null)
            {
                if (pos.y >= 1.2f)
                {
                    skinnedMeshRenderer.SetBlendShapeWeight(0, 100.0f);
                }
                if (pos.y <= 1.0f)
                {
                    skinnedMeshRenderer.SetBlendShapeWeight(1, 100.0f);
                }
                if (pos.y > 1.0f && pos.y < 1.2f)
                {
                    skinnedMeshRenderer.SetBlendShapeWeight(2, 100.0f);
                }
            }

            // A hit frees a target from its parent so it can fly off on its own; targets flagged
            // as riding a moving cart stay attached.
            if (tinMovingCart == false && this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }

        //spin bullet // twister
        if (collision.gameObject.tag == "bulletTwister")
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;

            Vector3 forceContact = contact.normal;
            Vector3 spinForceContact = contact.normal;

            Instantiate(smokePrefab, pos, rot);
            Instantiate(shotPrefab, pos, rot);
            playSoundTargetHit();
            playSoundPeown();
            Destroy(collision.gameObject);

            // The side and up components are divided after the offsets are added. Example: normal
            // x 0, twister side 2 and target side 2 with a reduction of 4 give (0 + 2 + 2) / 4 =
            // 1.
            forceContact.x = (forceContact.x + bCharacters.sideForceTwister + sideForce) / spinPowerReduction;
            forceContact.y = (forceContact.y + bCharacters.upwardForceTwister + upForce) / spinSidePowerReduction;
            forceContact.z = forceContact.z + bCharacters.backwardForceTwister + backForce;

            // Only the z component of the spin vector gets the twister and target spin offsets; x
            // and y stay as the raw contact normal before torque is applied.
            spinForceContact.z = spinForceContact.z + bCharacters.spinForceTwister + spinForce;

            targetForcePoint(forceContact, spinForceContact, pos);

            if (explosive == true)
            {
                explosiveTarget(rot, pos);
            }

            if (tinMovingCart == false && this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }

        //heavy bullet // strongman
        if (collision.gameObject.tag == "bulletStrongman")
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;

            Vector3 forceContact = contact.normal;
            Vector3 spinForceContact = contact.normal;

            Instantiate(smokePrefab, pos, rot);
            Instantiate(shotPrefab, pos, rot);
            playSoundTargetHit();
            playSoundPeown();

            // A strongman bullet is destroyed only when the character setting asks for it;
            // otherwise it keeps flying and can hit more targets.
            if (bCharacters.strongmanKillBullet == true)
            {
                Destroy(collision.gameObject);
            }


            forceContact.x = forceContact.x + bCharacters.sideForceStrongman + sideForce;
            forceContact.y = forceContact.y + bCharacters.upwardForceStrongman + upForce;
            forceContact.z = forceContact.z + bCharacters.backwardForceStrongman + backForce;

            targetForcePoint(forceContact, spinForceContact, pos);

            if (explosive == true)
            {
                explosiveTarget(rot, pos);
            }

            if (tinMovingCart == false && this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }

        //split bullet // split
        if (collision.gameObject.tag == "bulletSplit" || collision.gameObject.tag == "bulletSplit2")
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;

            Vector3 forceContact = contact.normal;
            Vector3 spinForceContact = contact.normal;

            Instantiate(smokePrefab, pos, rot);
            Instantiate(shotPrefab, pos, rot);
            playSoundTargetHit();
            playSoundPeown();
            Destroy(collision.gameObject);

            // Split bullets reuse the strongman force values rather than having their own.
            forceContact.x = forceContact.x + bCharacters.sideForceStrongman + sideForce;
            forceContact.y = forceContact.y + bCharacters.upwardForceStrongman + upForce;
            forceContact.z = forceContact.z + bCharacters.backwardForceStrongman + backForce;

            targetForcePoint(forceContact, spinForceContact, pos);

            // Both split tags share this counter, so later split fragments still push the target
            // but cannot trigger a second explosion.
            if (hasRan < 1)
            {
                if (explosive == true)
                {
                    explosiveTarget(rot, pos);
                }
            }
            hasRan = hasRan + 1;

            if (tinMovingCart == false && this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }

        //bomb bullet // boomer
        if (collision.gameObject.tag == "bulletBoomer")
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;

            Vector3 forceContact = contact.normal;
            Vector3 spinForceContact = contact.normal;

            Instantiate(smokePrefab, pos, rot);
            Instantiate(shotPrefab, pos, rot);
            playSoundTargetHit();
            playSoundPeown();

            // A boomer bullet is destroyed only on explosive targets and otherwise survives the
            // hit. Like the split branch, it uses the strongman force values.
            if (explosive == true)
            {
                Destroy(collision.gameObject);
            }

            forceContact.x = forceContact.x + bCharacters.sideForceStrongman + sideForce;
            forceContact.y = forceContact.y + bCharacters.upwardForceStrongman + upForce;
            forceContact.z = forceContact.z + bCharacters.backwardForceStrongman + backForce;

            targetForcePoint(forceContact, spinForceContact, pos);

            if (explosive == true)
            {
                explosiveTarget(rot, pos);
            }

            if (tinMovingCart == false && this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }

        //invisible bullet // ninja
        if (collision.gameObject.tag == "bulletNinja")
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;

            Vector3 forceContact = contact.normal;
            Vector3 spinForceContact = contact.normal;

            Instantiate(ninjaSmokePrefab, pos, rot);
            playSoundTargetHit();
            playSoundPeown();
            playSoundNinja();
            if (bCharacters.ninjaKillBullet == true)
            {
                // The ninja bullet is removed after 0.05 seconds rather than immediately, and only
                // when ninjaKillBullet is set.
                Destroy(collision.gameObject,0.05f);
            }

            forceContact.x = forceContact.x + bCharacters.sideForceNinja + sideForce;
            forceContact.y = forceContact.y + bCharacters.upwardForceNinja + upForce;
            forceContact.z = forceContact.z + bCharacters.backwardForceNinja + backForce;

            targetForcePoint(forceContact, spinForceContact, pos);

            if (explosive == true)
            {
                explosiveTarget(rot, pos);
            }

            if (tinMovingCart == false && this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }

        //bomb bullet // exploding
        if (collision.gameObject.tag == "bulletExploding")
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;

            Vector3 forceContact = contact.normal;
            Vector3 spinForceContact = contact.normal;

            Instantiate(shotPrefab, pos, rot);
            Destroy(collision.gameObject);
            playSoundPeown();

            // The area blast runs only when the character's explode power is above 1. It is
            // centred on this target's position, not on the contact point.
            if (bCharacters.explodePower > 1.0f)
            {
                Instantiate(explosionPrefab, pos, rot);
                explodeTarget(bCharacters.explodeRadius, bCharacters.explodePower, bCharacters.explodeUpwards);
            }

            forceContact.x = forceContact.x + bCharacters.sideForceExploding + sideForce;
            forceContact.y = forceContact.y + bCharacters.upwardForceExploding + upForce;
            forceContact.z = forceContact.z + bCharacters.backwardForceExploding + backForce;

            targetForcePoint(forceContact, spinForceContact, pos);

            if (explosive == true)
            {
                // Uses the silent variant, so a hit from an exploding bullet on an explosive
                // target plays no second explosion clip.
                explosiveTargetNoSound(rot, pos);
            }

            if (tinMovingCart == false && this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }

        //standard // cow
        if (collision.gameObject.tag == "cowFeet")
        {
            // Cow feet are handled like a standard bullet for force and blend shapes, but the cow
            // object is not destroyed and this hit is not scored.
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;

            Vector3 forceContact = contact.normal;
            Vector3 spinForceContact = contact.normal;

            Instantiate(shotPrefab, pos, rot);
            Instantiate(smokePrefab, pos, rot);
            playSoundTargetHit();
            playSoundCowHit();

            forceContact.x = forceContact.x + bCharacters.sideForceStandard + sideForce;
            forceContact.y = forceContact.y + bCharacters.upwardForceStandard + upForce;
            forceContact.z = forceContact.z + bCharacters.backwardForceStandard + backForce;

            targetForcePoint(forceContact, spinForceContact, pos);

            if (explosive == true)
            {
                explosiveTarget(rot, pos);
            }

            if (skinnedMeshRenderer != null)
            {
                if (pos.y >= 1.2f)
                {
                    skinnedMeshRenderer.SetBlendShapeWeight(0, 100.0f);
                }
                if (pos.y <= 1.0f)
                {
                    skinnedMeshRenderer.SetBlendShapeWeight(1, 100.0f);
                }
                if (pos.y > 1.0f && pos.y < 1.2f)
                {
                    skinnedMeshRenderer.SetBlendShapeWeight(2, 100.0f);
                }
            }
            if (tinMovingCart == false && this.transform.parent != null)
            {
                this.transform.parent = null;
            }
        }

    }

    /// <summary>
    /// Scales both vectors by the slow-motion factor, which is never below 1. The push is applied
    /// as an impulse at the contact point, so off-centre hits also add spin. The torque uses
    /// VelocityChange, so it ignores mass. Example: factor 1.5 turns a push of (0, 4, 5) into (0,
    /// 6, 7.5).
    /// </summary>
    void targetForcePoint(Vector3 pushForce, Vector3 spForce, Vector3 cPoint)
    {
        float speedCompensate = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensate;
        if (speedCompensate < 1.0f)
            speedCompensate = 1.0f;

        pushForce = pushForce * speedCompensate;
        spForce = spForce * speedCompensate;

        this.GetComponent<Rigidbody>().AddForceAtPosition(pushForce, cPoint, ForceMode.Impulse);
        this.GetComponent<Rigidbody>().AddTorque(spForce, ForceMode.VelocityChange);
    }

    void playSoundGroundHit()
    {
        // Played on every ground contact of a non-explosive target, with no check of tinSoundFxOn.
        AudioSource.PlayClipAtPoint(groundhit, transform.position);
    }

    void playSoundTargetHit()
    {
        if (lManager.tinSoundFxOn == true)
        {
            // Random.Range with integer bounds excludes the upper bound, so rnd is 0, 1 or 2 and
            // each clip has an equal chance.
            int rnd = Random.Range(0, 3);
            if (rnd == 0)
            {
                AudioSource.PlayClipAtPoint(targethit1, transform.position);
            }
            else if (rnd == 1)
            {
                AudioSource.PlayClipAtPoint(targethit2, transform.position);
            }
            else if (rnd == 2)
            {
                AudioSource.PlayClipAtPoint(targethit3, transform.position);
            }
        }
    }

    void playSoundPeown()
    {
        int rnd = Random.Range(0, 3);
        if (rnd == 0)
        {
            AudioSource.PlayClipAtPoint(peown1, transform.position);
        }
        else if (rnd == 1)
        {
            AudioSource.PlayClipAtPoint(peown2, transform.position);
        }
        else if (rnd == 2)
        {
            AudioSource.PlayClipAtPoint(peown3, transform.position);
        }
    }

    /// <summary>
    /// Plays two clips at once: one of the three kick clips plus one of the six fart clips, with
    /// Range(0, 6) yielding 0 to 5.
    /// </summary>
    void playSoundCowHit()
    {
        int rnd = Random.Range(0, 3);
        if (rnd == 0)
        {
            AudioSource.PlayClipAtPoint(kick1, transform.position);
        }
        else if (rnd == 1)
        {
            AudioSource.PlayClipAtPoint(kick2, transform.position);
        }
        else if (rnd == 2)
        {
            AudioSource.PlayClipAtPoint(kick3, transform.position);
        }

        int rnd2 = Random.Range(0, 6);
        if (rnd2 == 0)
        {
            AudioSource.PlayClipAtPoint(fart01, transform.position);
        }
        else if (rnd2 == 1)
        {
            AudioSource.PlayClipAtPoint(fart02, transform.position);
        }
        else if (rnd2 == 2)
        {
            AudioSource.PlayClipAtPoint(fart03, transform.position);
        }
        else if (rnd2 == 3)
        {
            AudioSource.PlayClipAtPoint(fart04, transform.position);
        }
        else if (rnd2 == 4)
        {
            AudioSource.PlayClipAtPoint(fart05, transform.position);
        }
        else if (rnd2 == 5)
        {
            AudioSource.PlayClipAtPoint(fart06, transform.position);
        }
    }

    void playSoundNinja()
    {
        int rnd = Random.Range(0, 3);
        if (rnd == 0)
        {
            AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
        }
        else if (rnd == 1)
        {
            AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
        }
        else if (rnd == 2)
        {
            AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
        }
    }

    /// <summary>
    /// Area blast for exploding bullets. The power is scaled by compensateExplosive (minimum 1).
    /// Every rigidbody within expRad of this target is pushed and detached from its parent, and
    /// that includes this target itself.
    /// </summary>
    void explodeTarget(float expRad, float expPow, float expUp)
    {
        camShake.explosionShake(0.5f, 0.2f, 100, 50.0f);
        float speedCompensate = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensateExplosive;
        if (speedCompensate < 1.0f)
            speedCompensate = 1.0f;

        expPow = expPow * speedCompensate;

        // The clip is checked before playing, so an unassigned clip plays no sound instead of
        // being passed to PlayClipAtPoint.
        if (explosionGood)
        {
            AudioSource.PlayClipAtPoint(explosionGood, transform.position);
        }

        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, expRad);
        foreach (Collider hit in colliders)
        {
            // The overlap may return colliders without a rigidbody, such as static scenery; only
            // colliders with a rigidbody are pushed.
            if (hit && hit.GetComponent<Rigidbody>())
            {
                hit.GetComponent<Rigidbody>().AddExplosionForce(expPow, explosionPos, expRad, expUp);
                hit.GetComponent<Transform>().parent = null;
            }
        }
    }

    /// <summary>
    /// Detonates this explosive target. It deactivates the object and decrements the level's
    /// explosive counter once per call. Bodies are chosen within CanExplodeRadius, but the force
    /// falloff uses explosiveRadius. The position is still readable after SetActive(false), so the
    /// blast is centred where the target was.
    /// </summary>
    void explosiveTarget(Quaternion rot, Vector3 pos)
    {
        gameObject.SetActive(false);
        lManager.explodeTinsRemaining = lManager.explodeTinsRemaining - 1;

        // Passes zero, so the scoring call still happens but adds no points.
        scrManager.addScore(0);

        camShake.explosionShake(0.5f, 0.2f, 100, 50.0f);
        Instantiate(explosionPrefab, pos, rot);
        if (explosionGood)
        {
            AudioSource.PlayClipAtPoint(explosionGood, transform.position);
        }

        float speedCompensate = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensateExplosive;
        if (speedCompensate < 1.0f)
            speedCompensate = 1.0f;

        float power = explosivePower * speedCompensate;

        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, CanExplodeRadius);
        foreach (Collider hit in colliders)
        {
            // Objects named "targetSpot" are skipped, so they are neither pushed nor detached.
            if (hit && hit.GetComponent<Rigidbody>() && hit.name != "targetSpot")
            {
                hit.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, explosiveRadius, explosiveUpwards);
                hit.GetComponent<Transform>().parent = null;
            }
        }
    }

    /// <summary>
    /// Same detonation as explosiveTarget but without the explosion clip. It also has no
    /// "targetSpot" exclusion and does not detach the bodies it pushes.
    /// </summary>
    void explosiveTargetNoSound(Quaternion rot, Vector3 pos)
    {
        gameObject.SetActive(false);
        lManager.explodeTinsRemaining = lManager.explodeTinsRemaining - 1;

        scrManager.addScore(0);

        camShake.explosionShake(0.5f, 0.2f, 100, 50.0f);
        Instantiate(explosionPrefab,pos,rot);

        float speedCompensate = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensateExplosive;
        if (speedCompensate < 1.0f)
            speedCompensate = 1.0f;

        float power = explosivePower * speedCompensate;

        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, CanExplodeRadius);
        foreach (Collider hit in colliders)
        {
            if (hit && hit.GetComponent<Rigidbody>())
            {
                hit.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, explosiveRadius, explosiveUpwards);
            }
        }
    }
}
