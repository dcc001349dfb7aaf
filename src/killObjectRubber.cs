/*
 * Destroys this object 5 seconds after Start.
 */
using UnityEngine;

public class killObjectRubber : MonoBehaviour
{
    void Start()
    {

        Destroy(this.gameObject, 5);
    }
}
