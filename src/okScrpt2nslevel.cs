/*
 * Go hides the notification, shows the controls and enables the wolf's splineMove; sniper does the
 * same without touching the wolf.
 */
using UnityEngine;

public class okScrpt2nslevel : MonoBehaviour
{
    public GameObject notifctnOFF;
    public GameObject controlsOn;
    public SWS.splineMove wolf;
   
    public void Go()
    {
        wolf.enabled = true;
        notifctnOFF.SetActive(false);
        controlsOn.SetActive(true);
    }

    public void sniper()
    {
        notifctnOFF.SetActive(false);
        controlsOn.SetActive(true);
    }
}
