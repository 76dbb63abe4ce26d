/*
 * Go dismisses the notification, shows the controls and enables both splineMove components so the
 * horses start following their paths.
 */
using UnityEngine;

public class okScrpt : MonoBehaviour
{
    public GameObject notifctnOFF;
    public GameObject controlsOn;
    public SWS.splineMove horse1;
    public SWS.splineMove horse;

    public void Go()
    {
        horse.enabled = true;
        horse1.enabled = true;
        notifctnOFF.SetActive(false);
        controlsOn.SetActive(true);
    }
}
