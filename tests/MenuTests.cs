/*
 * Runs the main menu through its first frame, the Escape exit dialog and each button, checking the
 * ad calls, windows and loads it makes by what it prints or changes.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void MainMenu()
    {
        // Starts stopped so the check below shows the menu sets time scale 1.
        Time.timeScale = 0f;
        MainMenuManager menu = Add<MainMenuManager>("MainMenuManager");
        menu.ExitMenu = Make("ExitMenu", false);
        Host.Frame(0f);
        Assert.Contains("Appodeal.initialize(YOUR_APPODEAL_APP_KEY, 131)", output.ToString());
        Assert.Contains("Appodeal.show(16)", output.ToString());
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.False(menu.ExitMenu.activeInHierarchy);

        // A held key counts as pressed only in the first frame it is held, since Host remembers
        // the keys held in the last frame.
        Host.heldKeys.Add(KeyCode.Escape);
        Host.Frame(0.1f);
        Assert.True(menu.ExitMenu.activeInHierarchy);
        Assert.Contains("Appodeal.show(3)", output.ToString());
        Host.heldKeys.Clear();
        menu.NoExit();
        Host.Frame(0.1f);
        Assert.False(menu.ExitMenu.activeInHierarchy);
        menu.YesExit();
        Assert.Contains("Quit", output.ToString());

        menu.MoreGames();
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", output.ToString());
        menu.Feedback();
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
        menu.PlayGame();
        Assert.Equal("level_selection_spider", Application.loadedLevelName);
    }
}
