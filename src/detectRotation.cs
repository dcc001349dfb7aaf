using UnityEngine;

public class detectRotation : MonoBehaviour
{

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Logs every frame, printing the rotation as a quaternion rather than in degrees.
        Debug.Log("hello" + transform.localRotation);

    }
}
