/*
 * Moves this object in the world XY plane from joystick input while controlsActive. It uses speed
 * normally and bulletTimeMovementSpeed while the bullet manager reports slow motion.
 */
using UnityEngine;

public class joystickControl : MonoBehaviour
{

    public Joystick Joystick;
    public bool controlsActive;
    public float speed = 7f;
    public float bulletTimeMovementSpeed = 10f;
    bulletManager bManager;


    void Awake()
    {
        bManager = GameObject.Find("gameController").GetComponent<bulletManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (controlsActive == true && bManager.sloMoOn == false)
        {
            Vector3 dir = new Vector3(Joystick.horizontal, Joystick.vertical, 0);
            // Example: full right deflection at speed 7 and a 0.02 s frame moves 0.14 units.
            transform.position += dir * speed * Time.deltaTime;
        }


        if (bManager.sloMoOn == true && controlsActive == true)
        {
            Vector3 dir = new Vector3(Joystick.horizontal, Joystick.vertical, 0);
            transform.position += dir * bulletTimeMovementSpeed * Time.deltaTime;
        }


    }
}
