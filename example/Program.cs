// The start: plays the engine's part along the game's main path, from the main menu to the second level.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Build sets each field when its scene loads and Main reads it after that load; the next load
    /// destroys those objects.
    /// </summary>
    static MainMenuManager menu;
    static level_selection selection;
    static GameObject[] locks;
    static plyerScript player;
    static GameObject wolf;
    static GameObject winPanel;

    static int Main()
    {
        // Must be set before the first load, since Host.Load clears the old objects and then calls
        // the builder at once.
        Host.sceneBuilder = Build;
        Application.LoadLevel("MainMenu");
        // This zero-second frame runs the menu's Start, which the tests expect to set time scale 1
        // and 60 frames a second.
        Host.Frame(0f);
        Console.WriteLine("time scale " + Time.timeScale + ", " + Application.targetFrameRate + " fps");
        menu.PlayGame();
        Host.Frame(0f);
        // Nothing is saved yet, so the tests expect all four locks to stay shown and this to print
        // 4.
        Console.WriteLine("levels locked: " + locks.Count(l => l.activeInHierarchy));
        selection.OnMouseDown("Scene01");
        // At most 50 frames of 0.1 seconds; the loading screen is expected to switch scenes after
        // 2 seconds of game time, about 20 frames.
        for (int i = 0; i < 50 && Application.loadedLevelName == "loadinglevel_spider"; i++)
            Host.Frame(0.1f);
        Host.Frame(0f);
        player.atck();
        Console.WriteLine("arrows left: " + player.arrowAmount);
        GameObject target = wolf;
        // Frames of 0.05 seconds: an arrow flying 6 units a second moves 0.3 per frame, less than
        // the 1-unit-wide window checked around the wolf along its path.
        for (int i = 0; i < 200 && !winPanel.activeInHierarchy; i++)
        {
            Host.Frame(0.05f);
            // Takes the place of physics: the first arrow within 0.5 of the wolf is a hit, and a
            // null target makes the test false, so the wolf is hit only once.
            GameObject arrow = GameObject.FindGameObjectsWithTag("Arrow").FirstOrDefault(a => target && (a.transform.position - target.transform.position).magnitude < 0.5f);
            if (arrow != null)
            {
                target.SendMessage("OnCollisionEnter", new Collision(arrow));
                Console.WriteLine("the arrow hits the wolf, which plays " + target.GetComponent<Animator>().playedState);
                target = null;
            }
        }
        Console.WriteLine("wolf gone: " + !wolf + ", win panel shown: " + winPanel.activeInHierarchy + ", time scale " + Time.timeScale);
        winPanel.GetComponent<Uwin>().nextlevel();
        Console.WriteLine("level saved: " + PlayerPrefs.GetString("savedlevel") + ", time scale " + Time.timeScale);
        return Application.loadedLevelName == "Scene02" && PlayerPrefs.GetString("savedlevel") == "Scene02" ? 0 : 1;
    }

    /// <summary>
    /// FindGameObjectsWithTag skips inactive objects, so an inactive prefab is never mistaken for a
    /// fired arrow.
    /// </summary>
    static GameObject Inactive(string name)
    {
        GameObject o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    // The objects each scene holds, wired as the scene file would wire them.
    static void Build(string scene)
    {
        Console.WriteLine("scene loaded: " + Application.loadedLevelName);
        if (scene == "MainMenu")
        {
            menu = new GameObject("MainMenuManager").AddComponent<MainMenuManager>();
            menu.ExitMenu = Inactive("ExitMenu");
        }
        else if (scene == "level_selection_spider")
        {
            selection = new GameObject("levels").AddComponent<level_selection>();
            level_manage manage = selection.gameObject.AddComponent<level_manage>();
            locks = new[] { manage.level2 = new GameObject("level2"), manage.level3 = new GameObject("level3"), manage.level4 = new GameObject("level4"), manage.level5 = new GameObject("level5") };
        }
        else if (scene == "loadinglevel_spider")
        {
            loadingscript loading = new GameObject("loading").AddComponent<loadingscript>();
            loading.anim = loading.gameObject.AddComponent<Animator>();
        }
        else if (scene == "Scene01")
        {
            GameObject body = new GameObject("player") { tag = "Player" };
            body.AddComponent<Animator>();
            player = body.AddComponent<plyerScript>();
            player.bow = new GameObject("bow").AddComponent<bowScrpt>();
            player.bow.arrowprefab = Inactive("arrow");
            player.bow.arrowprefab.tag = "Arrow";
            player.bow.arrowprefab.AddComponent<Arrow>();
            // The tests expect the level manager to show the win panel one second after no object
            // tagged Enemydead remains.
            wolf = new GameObject("wolf") { tag = "Enemydead" };
            wolf.transform.position = new Vector3(3f, 0f, 0f);
            wolf.AddComponent<Animator>();
            wolf.AddComponent<Enemywolf>().camON = Inactive("wolf camera");
            SceneManagr manager = new GameObject("SceneManagr").AddComponent<SceneManagr>();
            manager.player = body;
            manager.uwin = winPanel = Inactive("win panel");
            winPanel.AddComponent<Uwin>().levelname = "Scene02";
            manager.ulose = Inactive("lose panel");
        }
    }
}
