/*
 * Every frame copies this object's world Z Euler angle, 0 to 360, into the manager's
 * splitBulletAngle.
 */
using UnityEngine;

public class detectAngle : MonoBehaviour
{

    public bulletManager bManager;

    void Update()
    {
        bManager.splitBulletAngle = transform.rotation.eulerAngles.z;
    }
}
