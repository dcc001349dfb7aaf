// Stand-in for the on-screen joystick package (Joystick, JoystickSmall): the host sets horizontal
// and vertical, from -1 to 1, as the player's thumb would. Not the package.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public float horizontal;
	public float vertical;
}

public class JoystickSmall : Joystick { }
