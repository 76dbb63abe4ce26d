/*
 * Sets up Appodeal when the menu starts and shows an ad. Escape shows another ad and opens the
 * exit menu. The buttons load the level selection scene, open store pages, close the exit menu or
 * quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using AppodealAds.Unity.Common;
using AppodealAds.Unity.Api;
public class MainMenuManager : MonoBehaviour
{
    public GameObject ExitMenu;

    void Start()
    {
        string appKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(appKey, 131);
        Appodeal.setAutoCache(131, true);
        Appodeal.show(16);
        // Other scripts leave timeScale at 0 or 0.1 on win, loss or pause, and the value carries
        // over scene loads, so the menu restores it.
        Time.timeScale = 1;
        Application.targetFrameRate = 60;
    }



    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Appodeal.show(3);
            ExitMenu.SetActive(true);
        }
    }
    
     public void PlayGame()
     {
          // The name must match a scene in the build settings.
          SceneManager.LoadScene("level_selection_spider");
     }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Developer&hl=en");
    }

    
    public void Feedback()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.Mutant_Arrow_Hero_Castle_War");
    }
   
    
    public void NoExit()
    {
        ExitMenu.SetActive(false);
    }

public void YesExit()
    {
        // Has no effect when running inside the editor.
        Application.Quit();
    }

}
