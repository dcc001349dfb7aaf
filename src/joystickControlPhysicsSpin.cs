using UnityEngine;

/// <summary>
/// Each physics step applies torque about world Z from the small joystick's horizontal input times
/// speed.
/// </summary>
public class joystickControlPhysicsSpin : MonoBehaviour
{

    public JoystickSmall Joystick;
    public float speed = 20f;

    void FixedUpdate()
    {

        Vector3 dir = new Vector3(0, 0, Joystick.horizontal);
        GetComponent<Rigidbody>().AddTorque(dir * speed);
    }
}
