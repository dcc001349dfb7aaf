/*
 * The trigger stays disabled from Start until enableEventTriggers is called; a call made before
 * Start is undone there.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class eventTriggerControl : MonoBehaviour
{

    public EventTrigger eTrigger;


    public void enableEventTriggers()
    {
        eTrigger.enabled = true;
    }

    void Start()
    {
        eTrigger.enabled = false;
    }
}
