/*
 * Each frame this looks for objects tagged Enemydead. If none remain, uwin shows after one second.
 * Otherwise, if player is inactive, ulose shows after two seconds, and both panels freeze time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneManagr : MonoBehaviour
{
    public GameObject[] a;
    public GameObject player;
    public GameObject uwin;
    public GameObject ulose;

    void Start()
    {
        
    }

    void Update()
    {
        a = GameObject.FindGameObjectsWithTag("Enemydead");
        if (a.Length <= 0)
        {
            // A new Invoke is queued on every frame the condition holds, until timeScale reaches
            // 0.
            Invoke("panel" , 1f);
        }
        else if (player.activeInHierarchy==false)
        {
            Invoke("youlose", 2f);
        }
    }
    public void panel()
    {
        uwin.SetActive(true);
        Time.timeScale = 0;
    }
    public void youlose()
    {
        ulose.SetActive(true);
        Time.timeScale = 0;
    }

  
}
