/*
 * Destroys the object 2 seconds after Start, fading its alpha out over those seconds when trail is
 * set; destroy can remove it sooner.
 */
using UnityEngine;

public class killObject : MonoBehaviour
{

    public GameObject trail;
    public void destroy()
    {
        print("kill this bullet");
        Destroy(this.gameObject);
    }

    void Start()
    {
        if (trail != null)
        {
            LeanTween.alpha(gameObject, 0f, 2f);
        }
        Destroy(this.gameObject, 2);
    }
}
