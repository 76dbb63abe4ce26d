/*
 * nextlevel shows an ad, saves levelname under savedlevel, loads that level and restores normal
 * time speed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class Uwin : MonoBehaviour
{
    public string levelname;

    public void nextlevel()
    {
        AppodealAds.Unity.Api.Appodeal.show(128);
        PlayerPrefs.SetString("savedlevel" , levelname) ;
        Application.LoadLevel(levelname);
        Time.timeScale = 1f;
    }
}
