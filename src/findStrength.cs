/*
 * Turns where a swinging timing arrow stopped into a strongman bullet's strength. getStrength
 * reads the arrow's position, 0 to just under 1, from findStrengthValue, which also freezes the
 * arrow. It sorts that position into bands that rise to a peak of 1.5 between 0.53 and 0.58 and
 * fall away on both sides, with booing near the ends, and cheers plus the character animation near
 * the peak. The chosen strength is written to the shared bulletCharacters forces.
 */
using UnityEngine;

public class findStrength : MonoBehaviour
{

    public findStrengthValue ArrowClip;

    private GameObject gunObject;
    bulletCharacters bCharacters;
    bulletManager bManager;
    public AudioClip jackpot;
    public AudioClip cheers;
    public soundManager sMananger;


    private float bStrength;

    public float strengthMultiplier = 3f;
    private Animator strongManAnimation;

    // Use this for initialization
    void Start()
    {
        bCharacters = GameObject.Find("gameController").GetComponent<bulletCharacters>();
        bManager = bCharacters.GetComponent<bulletManager>();
        // The inspector value is replaced here by the shared multiplier, so only bulletCharacters
        // sets it.
        strengthMultiplier = bCharacters.smStrengthMultiplier;

    }

    /// <summary>
    /// Starts the strongman character's animation on the bullet fired last.
    /// </summary>
    void animateCharacter()
    {
        // Example: bulletsFired 0 gives -1, which becomes index 5, so the path starts with
        // bullet5; bulletsFired 4 gives bullet3.
        int bulletLastFired = bManager.bulletsFired - 1;
        if (bulletLastFired == -1)
        {
            bulletLastFired = 5;
        }

        if (GameObject.Find("bullet" + bulletLastFired + "/bulletStrong/dev-bulletCharacter/bulletOnly_broadGeorge") != null)
        {
            print("strong bullet found");
        }

        // Requires the character Animator at this path under the last fired bullet; the check
        // above only logs.
        strongManAnimation = GameObject.Find("bullet" + bulletLastFired + "/bulletStrong/dev-bulletCharacter/bulletOnly_broadGeorge").GetComponent<Animator>();
        strongManAnimation.SetBool("strongAnimate", true);
    }

    public void getStrength()
    {
        //access the animator script and find out where the timing bar currently is to find the strength.
        float currentStrength = ArrowClip.findStrength();



        // A value below 0 matches no band, leaving bStrength and strongmanKillBullet as the last
        // call left them; bStrength starts at 0.
        if (currentStrength >= 0.0f && currentStrength < 0.15f)
        {
            bStrength = 0.0f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.15f && currentStrength < 0.26f)
        {
            bStrength = 0.0f;
            sMananger.Booing();
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.26f && currentStrength < 0.34f)
        {
            sMananger.Booing();
            bStrength = 0.1f;
            bCharacters.strongmanKillBullet = true;
        }
        else if (currentStrength >= 0.34f && currentStrength < 0.39f)
        {
            bStrength = 0.2f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.39f && currentStrength < 0.42f)
        {
            bStrength = 0.3f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.42f && currentStrength < 0.45f)
        {
            bStrength = 0.4f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.45f && currentStrength < 0.47f)
        {
            bStrength = 0.5f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.47f && currentStrength < 0.49f)
        {
            bStrength = 0.6f;
            bCharacters.strongmanKillBullet = true;
        }

        else if (currentStrength >= 0.49f && currentStrength < 0.51f)
        {
            bStrength = 0.7f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.51f && currentStrength < 0.53f)
        {
            bStrength = 0.8f;
            sMananger.Cheers();
            bCharacters.strongmanKillBullet = true;
            animateCharacter();
        }
        else if (currentStrength >= 0.53f && currentStrength < 0.58f)
        {
            // The peak band is the only one that clears strongmanKillBullet and plays the jackpot
            // sound; every other band sets the flag.
            bStrength = 1.5f;
            sMananger.Jackpot();
            sMananger.Cheers();
            bCharacters.strongmanKillBullet = false;

            animateCharacter();

        }
        else if (currentStrength >= 0.58f && currentStrength < 0.60f)
        {
            // The 0.8 cheer bands sit on both sides of the peak and also animate the character.
            bStrength = 0.8f;
            sMananger.Cheers();
            bCharacters.strongmanKillBullet = true;
            animateCharacter();

        }
        else if (currentStrength >= 0.60f && currentStrength < 0.62f)
        {
            bStrength = 0.7f;
            bCharacters.strongmanKillBullet = true;

        }

        else if (currentStrength >= 0.62f && currentStrength < 0.64f)
        {
            bStrength = 0.6f;
            bCharacters.strongmanKillBullet = true;

        }

        else if (currentStrength >= 0.64f && currentStrength < 0.66f)
        {
            bStrength = 0.5f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.66f && currentStrength < 0.69f)
        {
            bStrength = 0.4f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.69f && currentStrength < 0.72f)
        {
            bStrength = 0.3f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.72f && currentStrength < 0.77f)
        {
            bStrength = 0.3f;
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.77f && currentStrength < 0.85f)
        {
            bStrength = 0.2f;
            sMananger.Booing();
            bCharacters.strongmanKillBullet = true;

        }
        else if (currentStrength >= 0.85f)
        {
            // This last band has no upper bound, so any stop at 0.85 or more boos with strength
            // 0.1.
            bStrength = 0.1f;
            sMananger.Booing();
            bCharacters.strongmanKillBullet = true;

        }

        // Example: a stop at 0.55 gives 1.5; with a multiplier of 3 the bullet and backward forces
        // become 4.5 and the upward force 3.
        bCharacters.bulletForceStrongman = bStrength * strengthMultiplier;
        bCharacters.backwardForceStrongman = bStrength * strengthMultiplier;
        bCharacters.upwardForceStrongman = bStrength * 2;
    }
}
