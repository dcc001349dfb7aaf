/*
 * Each physics step pushes the Rigidbody in world X and Y by joystick input times speed.
 */
using UnityEngine;

public class joystickControlPhysics : MonoBehaviour
{

    public Joystick Joystick;

    public float speed = 2f;

    void FixedUpdate()
    {

        Vector3 dir = new Vector3(Joystick.horizontal, Joystick.vertical, 0);
        GetComponent<Rigidbody>().AddForce(dir * speed);
    }
}
