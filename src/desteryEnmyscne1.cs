/*
 * On an enemy-tagged trigger entry, hides both horses and the controls and shows a notification;
 * four seconds later, wait swaps the notification for the lose screen and freezes time.
 */
using UnityEngine;

public class desteryEnmyscne1 : MonoBehaviour
{
    public GameObject horse1;
    public GameObject horse2;
    public GameObject notificatnwindw;
    public GameObject control;
    public GameObject ulose;



    void start()
    {


    }

    public void OnTriggerEnter(Collider obj)
    {

        if (obj.gameObject.tag == "enemy")
        {
            horse1.SetActive(false);
            horse2.SetActive(false);
            notificatnwindw.SetActive(true);
            control.SetActive(false);
            // Invoke runs on scaled time, so the delay only elapses while time is running.
            Invoke("wait", 4f);
        }
    }

    public void wait()
    {
        ulose.SetActive(true);
        notificatnwindw.SetActive(false);
        Time.timeScale = 0f;
    }
}
