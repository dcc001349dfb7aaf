/*
 * Maps where the timing arrow stopped to an exploding bullet's blast size. getStrength sorts the
 * arrow position into bands that peak at 1.5 between 0.38 and 0.44, with cheers around the peak
 * and booing at the ends. It then writes radius, power and upward lift to bulletCharacters as that
 * strength times each multiplier.
 */
using UnityEngine;

public class findStrengthExplode : MonoBehaviour
{

    public findStrengthValue ArrowClip;
    bulletCharacters bCharacters;

    public soundManager sMananger;

    private float bStrength = 0.1f;

    public float radiusMultiplier = 1f;
    public float powerMultiplier = 1f;
    public float powerUpwardsMultiplier = 1f;

    void Start()
    {
        // Requires an object named gameController with bulletCharacters before getStrength runs.
        bCharacters = GameObject.Find("gameController").GetComponent<bulletCharacters>();
    }

    public void getStrength()
    {
        //access the animator script and find out where the timing bar currently is to find the strength.
        float currentStrength = ArrowClip.findStrength();

        // A value below 0 matches no band and keeps the previous strength, which is 0.1 before the
        // first call.
        if (currentStrength >= 0.0f && currentStrength < 0.15f)
        {
            bStrength = 0.1f;
        }
        else if (currentStrength >= 0.15f && currentStrength < 0.23f)
        {
            bStrength = 0.1f;
            sMananger.Booing();
        }
        else if (currentStrength >= 0.23f && currentStrength < 0.32f)
        {
            bStrength = 0.3f;
        }
        else if (currentStrength >= 0.32f && currentStrength < 0.37f)
        {
            bStrength = 0.6f;
        }
        else if (currentStrength >= 0.37f && currentStrength < 0.38f)
        {
            bStrength = 0.9f;
            sMananger.Cheers();
        }

        else if (currentStrength >= 0.38f && currentStrength < 0.44f)
        {
            sMananger.Dabomb();
            sMananger.Cheers();
            bStrength = 1.5f;

        }
        else if (currentStrength >= 0.44f && currentStrength < 0.47f)
        {
            sMananger.Cheers();
            bStrength = 0.9f;

        }
        else if (currentStrength >= 0.47f && currentStrength < 0.52f)
        {
            bStrength = 0.6f;
        }
        else if (currentStrength >= 0.52f && currentStrength < 0.61f)
        {
            bStrength = 0.3f;
        }

        else if (currentStrength >= 0.61f)
        {
            bStrength = 0.1f;
            sMananger.Booing();
        }

        // Example: a stop at 0.40 gives 1.5, so with the default multipliers of 1 the radius,
        // power and upward values are all 1.5.
        bCharacters.explodeRadius = bStrength * radiusMultiplier;
        bCharacters.explodePower = bStrength * powerMultiplier;
        bCharacters.explodeUpwards = bStrength * powerUpwardsMultiplier;
    }
}
