/*
 * Ends the level like the other scene manager. No Enemydead objects left shows uwin after one
 * second. A missing player while plyer1 is active shows ulose after two seconds, and both freeze
 * time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class SceneManagr5thLevel : MonoBehaviour
{
    public GameObject[] a; 
    public GameObject player;
    public GameObject plyer1;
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
            Invoke("panel" , 1f);
        }
        else if (!player && plyer1.activeInHierarchy==true)
        {
            // Unity objects compare equal to null after Destroy, so !player is true once player
            // has been destroyed.
            Invoke("youlose" , 2f);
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
