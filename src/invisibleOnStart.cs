/*
 * HideButton activates the object and sets its CanvasRenderer alpha to setAlphaValueTo, fully
 * opaque with the default 1.
 */
using UnityEngine;

public class invisibleOnStart : MonoBehaviour
{

    private float alphaTime;
    public float setAlphaValueTo = 1f;

    public void HideButton()
    {
        gameObject.SetActive(true);
        gameObject.GetComponent<CanvasRenderer>().SetAlpha(setAlphaValueTo);
    }
}
