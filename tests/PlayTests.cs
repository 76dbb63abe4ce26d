/*
 * Exercises the in-level scripts: shooting and running players, arrows in flight, the pirate
 * archer, enemies struck by arrows, the player's deaths, level intros and the boat. Each test
 * wires objects by hand, sets off an action or a contact with an object of a given tag, and steps
 * game time. It then checks which objects are shown, which states animators played and where
 * objects moved. Elapsed game time adds up through a test, so checks just before and after a step
 * pin when a delayed action fires.
 */
using SWS;
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest
{
    /// <summary>
    /// The arrow prefab is inactive, so FindGameObjectsWithTag counts only the active clones that
    /// shooting makes; the bow's z of 3 lets a test tell that a clone was placed at the bow.
    /// </summary>
    static bowScrpt Bow()
    {
        bowScrpt bow = Add<bowScrpt>("bow");
        bow.transform.position = new Vector3(1f, 2f, 3f);
        bow.arrowprefab = Tagged("Arrow", false);
        return bow;
    }

    [Fact]
    public void Shooting()
    {
        plyerScript player = Make("player").AddComponent<plyerScript>();
        Animator anim = player.gameObject.AddComponent<Animator>();
        player.bow = Bow();
        player.arrowAmount = 1;
        Host.Frame(0f);
        // With one arrow, atck plays Shooting Arrow, fires one clone at the bow's z and leaves
        // zero arrows; a second atck then fires nothing.
        player.atck();
        GameObject[] arrows = GameObject.FindGameObjectsWithTag("Arrow");
        Assert.Equal("Shooting Arrow", anim.playedState);
        Assert.Single(arrows);
        Assert.Equal(3f, arrows[0].transform.position.z);
        Assert.Equal(0, player.arrowAmount);
        player.atck();
        Assert.Single(GameObject.FindGameObjectsWithTag("Arrow"));

        plyerScriptSnipr sniper = Make("sniper").AddComponent<plyerScriptSnipr>();
        sniper.gameObject.AddComponent<Animator>();
        sniper.bow = Bow();
        sniper.ulose = Make("lose panel", false);
        sniper.arrowAmount = 1;
        Host.Frame(0f);
        sniper.atck();
        Assert.False(sniper.ulose.activeInHierarchy);
        // The sniper loses on an atck with no arrows left: the lose panel shows and time stops.
        sniper.atck();
        Assert.True(sniper.ulose.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);

        // Reset is needed here: time scale 0 makes every frame's deltaTime 0, so the clock would
        // stand still and the fisher's two-second timer would never fire.
        Host.Reset();
        plyerScriptfish fish = Make("fisher").AddComponent<plyerScriptfish>();
        fish.gameObject.AddComponent<Animator>();
        fish.ulose = Make("lose panel", false);
        fish.notifctn = Make("notice", false);
        fish.arrowAmount = 0;
        Host.Frame(0f);
        // The fisher with no arrows shows the notice at once and the lose panel two seconds later.
        fish.atck();
        Assert.True(fish.notifctn.activeInHierarchy);
        Run(1.75f);
        Assert.False(fish.ulose.activeInHierarchy);
        Run(0.25f);
        Assert.True(fish.ulose.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void RunningAnimation()
    {
        Animator[] anims = new Animator[3];
        Component[] players = { Make("player").AddComponent<plyerScript>(), Make("sniper").AddComponent<plyerScriptSnipr>(), Make("fisher").AddComponent<plyerScriptfish>() };
        for (int i = 0; i < 3; i++)
            anims[i] = players[i].gameObject.AddComponent<Animator>();
        // Each player script is expected to pass the joystick's vertical axis, 0.5, to its
        // animator's speed float within one frame.
        ETCInput.SetAxis("Vertical", 0.5f);
        Host.Frame(0.02f);
        foreach (Animator anim in anims)
            Assert.Equal(0.5f, anim.GetFloat("speed"));
    }

    [Fact]
    public void ArrowsInFlight()
    {
        Arrow arrow = Add<Arrow>("arrow");
        Arrowenemy enemyArrow = Add<Arrowenemy>("enemy arrow");
        // A 90-degree turn about Y: the stub's quaternion product maps local +z to world +x and
        // local +x to world -z, so local (0,0,-3) becomes world (-3,0,0).
        enemyArrow.transform.rotation = new Quaternion(0f, 0.70710677f, 0f, 0.70710677f);
        Host.Frame(0.5f);
        Assert.Equal(3f, arrow.transform.position.x, 4);
        Assert.Equal(-3f, enemyArrow.transform.position.x, 4);
        Assert.Equal(0f, enemyArrow.transform.position.z, 4);
        Assert.True(arrow && enemyArrow);
        Host.Frame(0.5f);
        // Both arrows are expected to be destroyed between 0.5 and 1 second of flight.
        Assert.False(arrow || enemyArrow);
    }

    [Fact]
    public void PirateArcher()
    {
        pirateScpt pirate = Make("pirate").AddComponent<pirateScpt>();
        Animator anim = pirate.gameObject.AddComponent<Animator>();
        pirate.plyer = Make("player");
        pirate.plyer.transform.position = new Vector3(5f, 0f, 0f);
        pirate.bow1 = Add<bowScrptenemy>("bow");
        pirate.bow1.arrowprefab = Tagged("arrowenemy", false);
        Host.Frame(0f);
        // The pirate is expected to face the player at (5,0,0) after its first frame; the stub's
        // LookAt toward that point gives half-angle atan2(5,0)/2 = pi/4, a 90-degree turn that
        // sends forward to +x.
        Assert.Equal(1f, (pirate.transform.rotation * new Vector3(0f, 0f, 1f)).x, 4);
        Run(1.75f);
        Assert.Null(anim.playedState);
        Assert.Empty(GameObject.FindGameObjectsWithTag("arrowenemy"));
        // The first shot comes at two seconds, with the Standing Aim Recoil state, and the next
        // one two seconds after that.
        Run(0.25f);
        Assert.Equal("Standing Aim Recoil", anim.playedState);
        Assert.Single(GameObject.FindGameObjectsWithTag("arrowenemy"));
        Run(2f);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("arrowenemy").Length);
    }

    static Enemy Rider()
    {
        Enemy enemy = Add<Enemy>("horse");
        enemy.aud1 = enemy.gameObject.AddComponent<AudioSource>();
        enemy.aud2 = Make("music").AddComponent<AudioSource>();
        enemy.man1 = Make("rider");
        enemy.waypoint1 = Make("waypoint");
        enemy.anim = enemy.gameObject.AddComponent<Animation>();
        enemy.death = new AnimationClip();
        enemy.hors1STP = enemy.gameObject.AddComponent<splineMove>();
        return enemy;
    }

    [Fact]
    public void EnemiesHitByAnArrow()
    {
        Enemy enemy = Rider();
        Enemywolf wolf = Make("wolf").AddComponent<Enemywolf>();
        wolf.camON = Make("camera", false);
        Enemywolf11 wolf11 = Make("wolf11").AddComponent<Enemywolf11>();
        wolf11.gameObject.AddComponent<bl_MiniMapItem>();
        Enemywolf2ndlevel wolf2 = Make("wolf2").AddComponent<Enemywolf2ndlevel>();
        wolf2.man1 = Make("man");
        wolf2.gameObject.AddComponent<splineMove>().waypoints = new[] { new Vector3(0f, 0f, 100f) };
        enemyFish fish = Add<enemyFish>("fish");
        fish.man1 = Make("fisher");
        Component[] enemies = { enemy, wolf, wolf11, wolf2, fish };
        foreach (Component c in enemies)
            c.gameObject.AddComponent<Animator>();
        Host.Frame(0f);
        // Contacts tagged Player are expected to change nothing: two seconds on, the men and path
        // mover are still there and both wolves alive.
        foreach (Component c in enemies)
            Hit(c, "Player");
        Run(2f);
        Assert.True(enemy.man1.activeInHierarchy && wolf2.man1.activeInHierarchy && fish.man1.activeInHierarchy && enemy.hors1STP.enabled);
        Assert.False(wolf.camON.activeInHierarchy);
        Assert.True(wolf && wolf11 && wolf11.GetComponent<bl_MiniMapItem>() != null);

        // An arrow hit: the Enemy plays its death clip, hides man1 and waypoint1, stops its path
        // and moves to y 23.11; the wolves play Die, the first shows its camera, wolf11 loses its
        // minimap item and the fish hides its man.
        foreach (Component c in enemies)
            Hit(c, "Arrow");
        Assert.Same(enemy.death, enemy.anim.clip);
        Assert.True(enemy.anim.isPlaying);
        Assert.False(enemy.man1.activeInHierarchy || enemy.waypoint1.activeInHierarchy || enemy.hors1STP.enabled);
        Assert.Equal(23.11f, enemy.transform.position.y);
        Assert.True(wolf.camON.activeInHierarchy);
        Assert.Null(wolf11.GetComponent<bl_MiniMapItem>());
        Assert.False(fish.man1.activeInHierarchy);
        foreach (Component c in new Component[] { wolf, wolf11, wolf2 })
            Assert.Equal("Die", c.GetComponent<Animator>().playedState);
        // Unstopped, the stub's path mover would carry wolf2 toward z 100 at 5 units a second; an
        // unchanged z shows the hit halted it.
        Vector3 at = wolf2.transform.position;
        Run(0.75f);
        Assert.True(wolf2.man1.activeInHierarchy);
        Run(0.25f);
        Assert.False(wolf2.man1.activeInHierarchy);
        Assert.Equal(at.z, wolf2.transform.position.z);
        Run(0.75f);
        Assert.True(wolf && wolf11);
        Run(0.25f);
        Assert.False(wolf || wolf11);
    }

    [Fact]
    public void PlayerKilled()
    {
        plyerDead dead = Add<plyerDead>("player");
        dead.man1 = Make("lose panel", false);
        Hit(dead, "Arrow");
        Assert.False(dead.man1.activeInHierarchy);
        // Only a hit tagged arrowenemy kills the player; one tagged Arrow, the tag of the player's
        // own arrows, does nothing.
        Hit(dead, "arrowenemy");
        Assert.True(dead.man1.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);

        // Time scale goes back to 1 after each loss, so the next check of 0 means something and
        // the guards' four-second timers can run.
        Time.timeScale = 1f;
        youlose body = Add<youlose>("deadly body");
        body.ulose = Make("lose panel", false);
        Hit(body, "Player");
        Assert.True(body.ulose.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);

        Time.timeScale = 1f;
        desteryEnmy guard = Add<desteryEnmy>("player trigger");
        guard.anim = Add<Animator>("wolf");
        guard.control = Make("controls");
        guard.ulose = Make("lose panel", false);
        guard.cam = Make("camera", false);
        desteryEnmyscne1 guard1 = Add<desteryEnmyscne1>("player trigger");
        guard1.horse1 = Make("horse1");
        guard1.horse2 = Make("horse2");
        guard1.control = Make("controls");
        guard1.notificatnwindw = Make("notice", false);
        guard1.ulose = Make("lose panel", false);
        Host.Frame(0f);
        Enter(guard, "Player");
        Enter(guard1, "Player");
        Assert.True(guard.control.activeInHierarchy && guard1.control.activeInHierarchy);
        // Player contact leaves the guards idle; contact with an enemy sets off the attack, hides
        // controls and horses, and shows the camera or the notice.
        Enter(guard, "enemy");
        Enter(guard1, "enemy");
        Assert.Equal("Attack1", guard.anim.playedState);
        Assert.True(guard.cam.activeInHierarchy && guard1.notificatnwindw.activeInHierarchy);
        Assert.False(guard.control.activeInHierarchy || guard1.control.activeInHierarchy || guard1.horse1.activeInHierarchy || guard1.horse2.activeInHierarchy);
        Run(3.75f);
        Assert.False(guard.ulose.activeInHierarchy || guard1.ulose.activeInHierarchy);
        Run(0.25f);
        Assert.True(guard.ulose.activeInHierarchy && guard1.ulose.activeInHierarchy);
        Assert.False(guard.cam.activeInHierarchy || guard1.notificatnwindw.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void LevelIntros()
    {
        animteHrse horse = Add<animteHrse>("intro");
        horse.animtHorse = Make("intro horse");
        horse.notification = Make("notice", false);
        horse.cam2 = Make("camera 2", false);
        sniperAnimte sniper = Add<sniperAnimte>("sniper intro");
        sniper.clip = new AnimationClip { length = 3f };
        sniper.cam1 = Make("camera 1");
        sniper.cam2 = Make("camera 2", false);
        sniper.notifictnON = Make("notice", false);
        sound2ndlevel sound = Add<sound2ndlevel>("sound");
        sound.aud1 = sound.gameObject.AddComponent<AudioSource>();
        sound.aud2 = Make("music").AddComponent<AudioSource>();
        Enemy enemy = Rider();
        // From this frame on, the intros fire at set game times: the music swaps at 1.5 seconds,
        // the sniper cameras switch at 3, matching the 3-second clip, and the horse intro ends at
        // 5.
        Host.Frame(0f);
        Assert.True(sound.aud1.isPlaying && enemy.aud1.isPlaying);
        Run(1.25f);
        Assert.False(sound.aud2.isPlaying || enemy.aud2.isPlaying);
        Run(0.25f);
        Assert.False(sound.aud1.isPlaying || enemy.aud1.isPlaying);
        Assert.True(sound.aud2.isPlaying && enemy.aud2.isPlaying);
        Run(1.25f);
        Assert.False(sniper.cam2.activeInHierarchy);
        Run(0.25f);
        Assert.False(sniper.cam1.activeInHierarchy);
        Assert.True(sniper.cam2.activeInHierarchy && sniper.notifictnON.activeInHierarchy);
        Run(1.75f);
        Assert.True(horse.animtHorse.activeInHierarchy);
        Run(0.25f);
        Assert.False(horse.animtHorse.activeInHierarchy);
        Assert.True(horse.notification.activeInHierarchy && horse.cam2.activeInHierarchy);

        okScrpt ok = Add<okScrpt>("ok");
        ok.horse = Add<splineMove>("horse");
        ok.horse1 = Add<splineMove>("horse1");
        ok.horse.enabled = ok.horse1.enabled = false;
        ok.notifctnOFF = Make("notice");
        ok.controlsOn = Make("controls", false);
        ok.Go();
        Assert.True(ok.horse.enabled && ok.horse1.enabled && ok.controlsOn.activeInHierarchy);
        Assert.False(ok.notifctnOFF.activeInHierarchy);
        okScrpt2nslevel ok2 = Add<okScrpt2nslevel>("ok");
        ok2.wolf = Add<splineMove>("wolf");
        ok2.wolf.enabled = false;
        ok2.notifctnOFF = Make("notice");
        ok2.controlsOn = Make("controls", false);
        // sniper hands over the controls but leaves the wolf still; Go is what starts it.
        ok2.sniper();
        Assert.False(ok2.wolf.enabled || ok2.notifctnOFF.activeInHierarchy);
        Assert.True(ok2.controlsOn.activeInHierarchy);
        ok2.Go();
        Assert.True(ok2.wolf.enabled);
    }

    [Fact]
    public void Boat()
    {
        ENterABoat dock = Add<ENterABoat>("dock");
        dock.boatEnterButton = Make("board button", false);
        Enter(dock, "enemy");
        Assert.False(dock.boatEnterButton.activeInHierarchy);
        Enter(dock, "Player");
        Assert.True(dock.boatEnterButton.activeInHierarchy);
        // Any collider leaving, here one tagged enemy, hides the board button.
        dock.gameObject.SendMessage("OnTriggerExit", Tagged("enemy").AddComponent<Collider>());
        Assert.False(dock.boatEnterButton.activeInHierarchy);

        dock.boatPlyer = Make("boat player", false);
        dock.arrowbtn = Make("arrow button", false);
        dock.plyr = Make("player");
        dock.controlsoff = Make("controls");
        dock.btnoff = Make("board button");
        dock.boat = Make("boat");
        // Boarding swaps the player for the boat player, shows the arrow button and hides the
        // controls, the board button and the boat object.
        dock.ENtrBoatBTN();
        Assert.True(dock.boatPlyer.activeInHierarchy && dock.arrowbtn.activeInHierarchy);
        Assert.False(dock.plyr.activeInHierarchy || dock.controlsoff.activeInHierarchy || dock.btnoff.activeInHierarchy || dock.boat.activeInHierarchy);
    }
}
