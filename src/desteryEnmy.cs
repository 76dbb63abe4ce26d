/*
 * On an enemy-tagged trigger entry, plays Attack1, hides the controls and enables a camera; four
 * seconds later, wait shows the lose screen, freezes time and disables that camera.
 */
using UnityEngine;

public class desteryEnmy : MonoBehaviour
{
    public GameObject wolf;
    public GameObject control;
    public GameObject ulose;
    public Animator anim;
    public GameObject cam;



    void start()
    {


    }

    public void OnTriggerEnter(Collider obj)
    {

        if (obj.gameObject.tag == "enemy")
        {
            anim.Play("Attack1");
            control.SetActive(false);
            Invoke("wait", 4f);
            cam.SetActive(true);
        }
    }

    public void wait()
    {
        ulose.SetActive(true);
        Time.timeScale = 0f;
        cam.SetActive(false);
    }
}
