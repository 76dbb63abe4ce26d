/*
 * Drives the level-flow scripts through Host one at a time: each test wires the few objects a
 * script needs, steps game time, and checks what the script shows or hides, the saved strings, the
 * loaded level and the time scale. Checks placed just before and just after a step pin the moment
 * a delayed action fires. Where a test starts over, Host.Reset clears the objects, timers and
 * saved values of the part before.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void LevelSelection()
    {
        // Choosing a level saves its name under leveltoloadz and goes to the loading scene, which
        // reads it back.
        Add<level_selection>("levels").OnMouseDown("Scene03");
        Assert.Equal("Scene03", PlayerPrefs.GetString("leveltoloadz"));
        Assert.Equal("loadinglevel_spider", Application.loadedLevelName);

        foreach (string saved in new[] { "", "Scene04" })
        {
            Host.Reset();
            PlayerPrefs.SetString("savedlevel", saved);
            level_manage manage = Add<level_manage>("levels");
            GameObject[] locks = { manage.level2 = Make("level2"), manage.level3 = Make("level3"), manage.level4 = Make("level4"), manage.level5 = Make("level5") };
            Host.Frame(0f);
            bool[] shown = System.Array.ConvertAll(locks, l => l.activeInHierarchy);
            // With nothing saved all four locks stay shown; with Scene04 saved the locks of levels
            // 2 to 4 are hidden and only level 5's remains.
            Assert.Equal(saved == "" ? new[] { true, true, true, true } : new[] { false, false, false, true }, shown);
        }
    }

    [Fact]
    public void LoadingScreen()
    {
        PlayerPrefs.SetString("leveltoloadz", "Scene03");
        AudioListener.pause = true;
        loadingscript loading = Add<loadingscript>("loading");
        loading.anim = loading.gameObject.AddComponent<Animator>();
        Host.Frame(0f);
        Assert.Equal("loadanim", loading.anim.playedState);
        // The load is expected at two seconds of game time: not yet after 1.75, done after another
        // 0.25.
        Run(1.75f);
        Assert.Equal("", Application.loadedLevelName);
        Host.Frame(0.25f);
        Assert.Equal("Scene03", Application.loadedLevelName);
        Assert.False(AudioListener.pause);
        Assert.Contains("Appodeal.hide(4)", output.ToString());
    }

    [Fact]
    public void PauseResumeRestart()
    {
        int builds = 0;
        Host.sceneBuilder = scene => builds++;
        Application.LoadLevel("Scene02");
        Pause pause = Add<Pause>("pause");
        resume resume = Add<resume>("resume");
        pause.controloff = resume.controlOn = Make("controls");
        pause.pausemenu = resume.pausemenu = Make("pause menu", false);
        pause.OnMouseDown();
        Assert.False(pause.controloff.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.True(pause.pausemenu.activeInHierarchy);

        resume.OnMouseDown();
        Assert.True(pause.controloff.activeInHierarchy);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.False(pause.pausemenu.activeInHierarchy);

        pause.OnMouseDown();
        // Restarting while paused must reload the current level and undo the pause, with time
        // scale back to 1 and audio unpaused.
        Add<restartlevel>("restart").OnMouseDown();
        Assert.Equal(2, builds);
        Assert.Equal("Scene02", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void NextLevel()
    {
        Time.timeScale = 0f;
        Uwin win = Add<Uwin>("win panel");
        win.levelname = "Scene03";
        win.nextlevel();
        Assert.Equal("Scene03", PlayerPrefs.GetString("savedlevel"));
        Assert.Equal("Scene03", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void LevelOutcome()
    {
        SceneManagr manager = Add<SceneManagr>("SceneManagr");
        manager.player = Make("player");
        manager.uwin = Make("win panel", false);
        manager.ulose = Make("lose panel", false);
        GameObject wolf = Make("wolf");
        wolf.tag = "Enemydead";
        // While an Enemydead object exists nothing shows; once it is destroyed the win panel is
        // expected between 0.75 and 1 second later.
        Run(1f);
        Object.Destroy(wolf);
        Host.Frame(0f);
        Run(0.75f);
        Assert.False(manager.uwin.activeInHierarchy);
        Run(0.25f);
        Assert.True(manager.uwin.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);

        Host.Reset();
        manager = Add<SceneManagr>("SceneManagr");
        // An inactive player counts as lost: the lose panel is expected two seconds after the
        // first frame, not at 1.75.
        manager.player = Make("player", false);
        manager.ulose = Make("lose panel", false);
        Make("wolf").tag = "Enemydead";
        Host.Frame(0f);
        Run(1.75f);
        Assert.False(manager.ulose.activeInHierarchy);
        Run(0.25f);
        Assert.True(manager.ulose.activeInHierarchy);

        Host.Reset();
        SceneManagr5thLevel fifth = Add<SceneManagr5thLevel>("SceneManagr");
        fifth.player = Make("player");
        fifth.plyer1 = Make("boat player");
        fifth.uwin = Make("win panel", false);
        fifth.ulose = Make("lose panel", false);
        Make("wolf").tag = "Enemydead";
        // An inactive player is no loss on the fifth level, as after boarding the boat; a
        // destroyed one brings the lose panel two seconds later, with the win panel staying
        // hidden.
        fifth.player.SetActive(false);
        Run(3f);
        Assert.False(fifth.ulose.activeInHierarchy);
        Object.Destroy(fifth.player);
        Host.Frame(0f);
        Run(1.75f);
        Assert.False(fifth.ulose.activeInHierarchy);
        Run(0.25f);
        Assert.True(fifth.ulose.activeInHierarchy);
        Assert.False(fifth.uwin.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void LevelTimer()
    {
        AudioListener.pause = false;
        TimeRequiredScript timer = Add<TimeRequiredScript>("timer");
        timer.time = 61f;
        timer.timerLabel = timer.gameObject.AddComponent<Text>();
        timer.timeCanvas = Make("timer canvas");
        timer.levelfailedtext = Make("failed text", false);
        Host.Frame(0f);
        Host.Frame(0.25f);
        // The label is minutes, a colon and two-digit seconds, so 61 seconds shows as 1:01.
        Assert.Equal("1:01", timer.timerLabel.text);
        Run(60.75f);
        Assert.Equal("0:00", timer.timerLabel.text);
        Assert.False(timer.levelfailedtext.activeInHierarchy);
        Host.Frame(0.25f);
        // One frame after the label reads 0:00 the level fails: failed text shown, audio paused,
        // timer canvas hidden, time scale 0.1.
        Assert.True(timer.levelfailedtext.activeInHierarchy);
        Assert.True(AudioListener.pause);
        Assert.False(timer.timeCanvas.activeInHierarchy);
        Assert.Equal(0.1f, Time.timeScale);
    }
}
