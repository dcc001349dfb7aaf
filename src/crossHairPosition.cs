/*
 * Moves a sight marker along its local Z toward a target tin or spot ahead, and turns it red while
 * the straight ray is on a target. Awake reads the saved guide setting and shows or hides the
 * scene object named TargetGuide. Each Update first runs an optional wide capsule cast that only
 * moves the marker. It then runs a straight raycast that moves the marker and also sets its
 * texture in every case, so the straight ray decides the colour each frame.
 */
using UnityEngine;
using DG.Tweening;

public class crossHairPosition : MonoBehaviour
{

    public Transform movingCrossHair;
    public Transform staticCrossHair;
    public Transform movingCenter;
    private GameObject tGuide;
    public float mainCrossHairOn = 6f;
    public float bothCrossHairsOn = 8f;
    public float movingCrossHairOn = 10f;
    public LayerMask raycastLayer;
    public Texture redTexture;
    public Texture normTexture;
    public float movingCenterRestPos = 3f;
    public float tinDistance;
    public bool targetGuideOn;
    public float sightOffset = 5.5f;
    public float targetDetectorWidth = 0.1f;
    [Header("Turn off for tightly grouped targets")]
    public bool capsuleRaycastOn = true;
    public int rayDistance = 15;
    private GameObject[] guns;

    void Awake()
    {

        // PlayerPrefs returns 0 when the key is missing, so the guide starts on by default; values
        // other than 0 and 1 leave the inspector value as it is.
        int guideSetting = PlayerPrefs.GetInt("guideSetting");

        print("target guide is really " + guideSetting);

        if (guideSetting == 0)
        {
            targetGuideOn = true;
        }
        if (guideSetting == 1)
        {
            targetGuideOn = false;
        }


        tGuide = GameObject.Find("TargetGuide");

        if (tGuide != null)
        {

            if (targetGuideOn)
            {
                tGuide.SetActive(true);

            }
            else
            {
                tGuide.SetActive(false);
            }
        }
    }

    void Start()
    {


    }



    void Update()
    {
        Vector3 start = transform.position;
        // The capsule spans one unit along world Z from this position, whatever the object's
        // rotation.
        Vector3 end = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1);

        //for capsule cast




        if (capsuleRaycastOn)
        {
            RaycastHit raycast;
            if (Physics.CapsuleCast(start, end, targetDetectorWidth, transform.forward, out raycast, 20, raycastLayer))

            //Raycast needed for distance tracking; for what if ray cast overlaps an exploding tin?
            {

                float hitDistance = raycast.distance;
                // Example: a hit 9 units away with sightOffset 5.5 gives a local Z of 3.5.
                float zD = hitDistance - sightOffset;

                if (raycast.collider.tag == "tin" || raycast.collider.tag == "targetSpot" || raycast.collider.tag == "explodingTin" || raycast.collider.tag == "dynamite")
                {
                    //move crosshair
                    if (hitDistance > 2.0f)
                    {
                        // Hits within 2 units leave the marker where it is.
                        movingCenter.DOLocalMoveZ(zD, 0.5f);
                    }
                }
                else
                {
                    // Any other tag sends the marker back to movingCenterRestPos less sightOffset,
                    // which is -2.5 with the defaults, more slowly over 2 seconds.
                    movingCenter.DOLocalMoveZ(movingCenterRestPos - sightOffset, 2.0f);
                    movingCenter.GetComponent<Renderer>().material.mainTexture = normTexture;
                }
            }
        }
        RaycastHit raycast2;
        // Reaches only rayDistance, 15 by default, while the capsule reaches 20; a miss here
        // resets the texture even if the capsule moved the marker.
        if (Physics.Raycast(transform.position, transform.forward, out raycast2, rayDistance, raycastLayer))

        //Raycast needed for distance tracking; for what if ray cast overlaps an exploding tin?
        {

            // Only the straight ray writes the tinDistance field; the capsule block keeps hitDistance.
            tinDistance = raycast2.distance;


            if (raycast2.collider.tag == "tin" || raycast2.collider.tag == "targetSpot" || raycast2.collider.tag == "explodingTin" || raycast2.collider.tag == "dynamite")
            {
                float zD = tinDistance - sightOffset;

                //move crosshair
                if (tinDistance > 2.0f)
                {
                    movingCenter.DOLocalMoveZ(zD, 0.5f);
                }
                // Red only for target tags on the straight ray. A non-target hit on this ray
                // sets it back to normal.
                movingCenter.GetComponent<Renderer>().material.mainTexture = redTexture;

            }
            else
            {
                movingCenter.GetComponent<Renderer>().material.mainTexture = normTexture;
            }
        }
        else
        {
            movingCenter.GetComponent<Renderer>().material.mainTexture = normTexture;
        }
    }

}
