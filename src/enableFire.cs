/*
 * Arms and disarms a shot around bullet time. safetyCatchOff clears fired and, while the gun is
 * loaded, shows the first joystick, starts bullet time and remembers the bullet named after the
 * last fired index. safetyCatchOn then detaches that remembered bullet when breakFromParent is
 * set, marks the shot fired and stops bullet time.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class enableFire : MonoBehaviour
{
    GameObject bullet;
    public bool breakFromParent;
    public bulletManager bManager;
    public bool fireBullet;
    public bool fired;
    public bulletTime bTime;
    public Transform bPath;
    public GameObject joystick01;
    public GameObject joystick02;
    [Header("Bullet Time Settings")]
    public float bulletTimeStart = 0.2f;
    public float bulletTimeLength = 0.2f;


    public void safetyCatchOff(string bulletChoice)
    {

        if (bManager.bulletsInChamber >= 0)
        {
            fired = false;
        }
        //only modify joystick if there are still bullets left in the gun
        if (bManager.gunLoaded == true)
        {
            joystick01.SetActive(true);
            if (!fired)
            {

                bTime.startBulletTime(bulletTimeStart, bulletTimeLength);
            }
            // Example: with bulletsFired at 3 it looks up the object named bullet2, or gets null
            // if none exists.
            bullet = GameObject.Find("bullet" + (bManager.bulletsFired - 1));
        }
    }


    public void safetyCatchOn(string bulletChoice)
    {
        if (breakFromParent && bullet != null)
        {
            bullet.transform.parent = null;
        }

        joystick01.SetActive(true);

        fired = true;
        bTime.stopBulletTime();
    }


}
