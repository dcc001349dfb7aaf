/*
 * Hides or shows only the Renderer of buttonPrefab, leaving the object and its other components
 * active.
 */
using UnityEngine;
using UnityEngine.UI;

public class destroyButton : MonoBehaviour
{

    public Transform buttonPrefab;

    public void hideButton()
    {
        buttonPrefab.GetComponent<Renderer>().enabled = false;
    }

    public void showButton()
    {
        buttonPrefab.GetComponent<Renderer>().enabled = true;
    }
}
