/*
 * Logs and destroys the GameObject this component sits on; Unity removes it at the end of the
 * frame.
 */
using UnityEngine;

public class killBulletButton : MonoBehaviour
{
    public void destroyThis()
    {
        if (transform.gameObject != null)
        {
            Debug.Log("kill " + transform.gameObject.name);
            Destroy(transform.gameObject);
        }


    }
}
