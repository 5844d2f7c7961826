/*
 * Checks the smaller scene scripts: bird flight and removal, animal wandering, the menu fox and
 * camera, canvas camera setup, promo icons, sound and exit buttons, in-level pause, game-over and
 * night level screens, the object pool, the list bank, the play button and the tween start. Each
 * test builds objects through the GameTest helpers and advances the Host by frames or by seconds.
 * It then checks transforms, animations, prefs, active states or the scene that AssertLoads
 * expects. A frame is 1/60 s here, since 3.05 s gives 183 frames, so one-frame movements are
 * multiplied by 60 to get speeds per second. Scenes that are loaded by name or index are
 * registered with Host.AddScene.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneryTests : GameTest
{
    // Facing the Pos object it flies at 1.8 + 1, facing away at 1.8 - 1.
    [Fact]
    public void BirdFliesTowardThePosFasterFacingItAndFallsWhenDead()
    {
        // The bird finds its target through the "Pos" tag, so the tag must be set before the
        // bird's first frame.
        Obj("Pos").tag = "Pos";
        GameObject.FindGameObjectWithTag("Pos").transform.position = new Vector3(0, 0, 100);
        FlyingBirdAI toward = Add<FlyingBirdAI>();
        FlyingBirdAI away = Add<FlyingBirdAI>();
        away.transform.rotation = Quaternion.Euler(0, 180, 0);
        Animation wings = toward.gameObject.AddComponent<Animation>();
        away.gameObject.AddComponent<Animation>();
        Host.Frame();
        // One frame's z step times 60 is the speed: 2.8 toward the target and 0.8 away from it,
        // where the bird faces -z and so z falls.
        Assert.InRange(toward.transform.position.z * 60, 2.79f, 2.81f);
        Assert.InRange(away.transform.position.z * 60, -0.81f, -0.79f);
        Assert.True(wings.IsPlaying("fly"));
        // Setting isDead to 1 switches the animation to the fall.
        toward.isDead = 1;
        Host.Frame();
        Assert.True(wings.IsPlaying("deathGoToFall"));
    }

    [Fact]
    public void BirdIsRemovedOnlyOnTouchingTheDesert()
    {
        FlyingBirdAI bird = Add<FlyingBirdAI>();
        GameObject desert = Obj("desert");
        desert.tag = "Desert";
        // An untagged collider leaves the bird alive; only the "Desert" tag removes it.
        bird.gameObject.SendMessage("OnCollisionEnter", new Collision(Obj("rock")));
        Assert.True(bird);
        bird.gameObject.SendMessage("OnCollisionEnter", new Collision(desert));
        // A destroyed Unity object tests false, which shows the bird was removed.
        Assert.False(bird);
    }

    [Fact]
    public void AnimalWandersToTargetsNearThePlayerTurningFirst()
    {
        GameObject player = Obj("player");
        player.tag = "Player";
        // Targets are picked within 400 units of the player in x and z, and the player is placed
        // far from the origin so they are easy to tell apart.
        player.transform.position = new Vector3(1000, 0, 1000);
        AttackScript animal = Add<AttackScript>();
        Animation legs = animal.gameObject.AddComponent<Animation>();
        animal.TurnSpeed = 6;
        animal.WalkSpeed = 3;
        Host.Frame();
        Assert.InRange(animal.targetPosition.x, 600, 1399);
        Assert.InRange(animal.targetPosition.z, 600, 1399);
        // timethink starts between 200 and 299 and counts down once per frame.
        Assert.InRange(animal.timethink, 200, 299);
        // While turning, the animal moves at TurnSpeed: 6 units per second, or 0.1 units in the
        // first frame.
        Assert.Equal(6, animal.AnimalSpeed);
        Assert.True(legs.IsPlaying("walk"));
        Assert.InRange(animal.transform.position.magnitude * 60, 5.99f, 6.01f);
        int think = animal.timethink;
        // 3.05 s is 183 frames, so timethink drops by 183, and by then the speed has changed to
        // WalkSpeed.
        Host.Run(3.05f);
        Assert.Equal(3, animal.AnimalSpeed);
        Assert.Equal(think - 183, animal.timethink);
        // With the target at its own position there is no direction to turn toward, so the animal
        // keeps facing along x and forward.z stays near zero.
        animal.targetPosition = animal.transform.position;
        animal.transform.rotation = Quaternion.Euler(0, 90, 0);
        Host.Frame();
        Assert.InRange(animal.transform.forward.z, -1e-4f, 1e-4f);
    }

    [Fact]
    public void MenuFoxKeepsItsClipPlayingAndTheCameraTurnsSevenDegreesASecond()
    {
        MainMenuFox fox = Add<MainMenuFox>();
        fox.animationName = "idle";
        Animation clip = fox.gameObject.AddComponent<Animation>();
        // The clip is one second long, so over 2.5 s it ends twice and must have been restarted
        // each time.
        clip.clipLengths["idle"] = 1;
        MenuCameraRotate cam = Add<MenuCameraRotate>();
        Host.Run(2.5f);
        Assert.True(clip.IsPlaying("idle"));
        // 2.5 s at 7° per second is 17.5°, read back from the arcsine of forward.x.
        Assert.InRange(Math.Asin(cam.transform.forward.x) * 180 / Math.PI, 17.4, 17.6);
        // The screen is also set never to sleep.
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    // The main menu is build index 4.
    [Fact]
    public void CanvasShowsTheMainMenuOnceAndUsesTheCameraOnlyInTheMainMenuScene()
    {
        Camera cam = Add<Camera>();
        cam.tag = "MainCamera";
        // Makes a world-space canvas with its main menu hidden. The factory is reused inside the
        // registered MainMenu scene.
        Func<MyUICameraSettings> canvas = () => Build<MyUICameraSettings>(s =>
        {
            s.gameObject.AddComponent<Canvas>().renderMode = RenderMode.WorldSpace;
            s.mainMenu.SetActive(false);
        });
        MyUICameraSettings settings = canvas();
        Host.Frame();
        Assert.True(settings.mainMenu.activeSelf);
        Assert.Equal(2, settings.ab);
        // Outside the main menu scene the canvas switches to screen-space overlay.
        Assert.Equal(RenderMode.ScreenSpaceOverlay, settings.GetComponent<Canvas>().renderMode);

        // The MainMenu scene builds a fresh camera and canvas, and settings is pointed at the new
        // canvas.
        Host.AddScene("MainMenu", () =>
        {
            Add<Camera>().tag = "MainCamera";
            settings = canvas();
        });
        Application.LoadLevel(4);
        // Two frames pass: one to perform the load and one for the new objects to start.
        Host.Frame();
        Host.Frame();
        Assert.Equal(RenderMode.ScreenSpaceCamera, settings.GetComponent<Canvas>().renderMode);
        // Inside the main menu scene the canvas renders through Camera.main.
        Assert.Same(Camera.main, settings.GetComponent<Canvas>().worldCamera);
    }

    [Fact]
    public void PromoIconsShowFromTheReleaseDateOn()
    {
        // Each promo's release date is 1 January of the given year. This year's date has already
        // passed and next year's has not.
        Func<int, MarketingScript> promo = year => Build<MarketingScript>(m =>
        {
            m.Day = 1;
            m.Month = 1;
            m.Year = year;
            m.marketingICONS = Objs(2, false);
        });
        MarketingScript released = promo(DateTime.Now.Year);
        MarketingScript coming = promo(DateTime.Now.Year + 1);
        Host.Frame();
        Assert.True(Array.TrueForAll(released.marketingICONS, icon => icon.activeSelf));
        Assert.False(Array.Exists(coming.marketingICONS, icon => icon.activeSelf));
    }

    [Fact]
    public void SoundAndMusicButtonsStoreTheirSettingAndExitAsksFirst()
    {
        // The main camera gets an AudioSource so that music muting can be observed.
        FunctionScript menu = Build<FunctionScript>(f => f.mainCamera.AddComponent<AudioSource>());
        menu.Sound();
        menu.Music();
        menu.Exit();
        Host.Frame();
        // The Sound and Music buttons switch audio off and store 1. SoundOff and MusicOff switch
        // it back on and restore the buttons.
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        // Exit only opens the confirm panel; quitting waits for ExitYes.
        Assert.True(menu.soundOff.activeSelf && menu.musicOff.activeSelf && menu.ExitMenuPanel.activeSelf);
        Assert.False(menu.sound.activeSelf || menu.music.activeSelf || menu.MainMenuPanel.activeSelf);
        Assert.True(menu.mainCamera.GetComponent<AudioSource>().mute);
        menu.SoundOff();
        menu.MusicOff();
        menu.ExitNo();
        Host.Frame();
        Assert.True(menu.sound.activeSelf && menu.music.activeSelf && menu.MainMenuPanel.activeSelf);
        Assert.False(menu.mainCamera.GetComponent<AudioSource>().mute || menu.ExitMenuPanel.activeSelf);
        menu.ExitYes();
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void InLevelPauseFollowsItsFlagMutesMusicAndLoadsScenes()
    {
        // Music is saved as 1 before the scene loads, so the pause script reads it at start.
        PlayerPrefs.SetInt("Music", 1);
        Host.AddScene("Forest", () => Build<PauseResume>(p => p.mainCamera.AddComponent<AudioSource>()));
        Application.LoadLevel("Forest");
        Host.Frame();
        Host.Frame();
        PauseResume pause = UnityEngine.Object.FindObjectOfType<PauseResume>();
        pause.pause();
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(pause.pausePanel.activeSelf && pause.mainCamera.GetComponent<AudioSource>().mute);
        Assert.False(pause.mainPanel.activeSelf);
        pause.resume();
        Assert.Equal(1f, Time.timeScale);
        Host.Frame();
        Assert.True(pause.mainPanel.activeSelf);

        // Restart reloads Forest, at build index 11, so a new PauseResume replaces the old one.
        pause.restart();
        Host.Frame();
        AssertLoads("Forest");
        Assert.Equal(11, Application.loadedLevel);
        Assert.NotSame(pause, UnityEngine.Object.FindObjectOfType<PauseResume>());
        // The call goes to the new instance because the old one went with the old scene.
        UnityEngine.Object.FindObjectOfType<PauseResume>().mainMenu();
        Host.Frame();
        AssertLoads("Menu");
        Assert.Equal(8, Application.loadedLevel);
    }

    // Levels 6 and 12 end the day and night groups.
    [Fact]
    public void GameOverHidesNextAfterTheLastLevelOfAGroupAndLoadsTheNextScreens()
    {
        // Level 12 is the last of a group, so the object tagged "Next" is hidden.
        PlayerPrefs.SetInt("Level", 12);
        GameObject next = Obj("next");
        next.tag = "Next";
        Add<GameOverScript>();
        Host.Frame();
        Assert.False(next.activeSelf);

        string[] scenes = { "DayLevelSelection", "NightLevelSelection", "Menu", "Forest" };
        PlayerPrefs.SetString("Restart", "Forest");
        for (int i = 0; i < 4; i++)
        {
            // At level 3 Next leads to DayLevelSelection and at level 9 to NightLevelSelection.
            // Menu goes to build index 8, and Restart loads the scene name stored in the "Restart"
            // pref.
            PlayerPrefs.SetInt("Level", i == 0 ? 3 : 9);
            GameOverScript over = Add<GameOverScript>();
            Action[] buttons = { over.Next, over.Next, over.Menu, over.Restart };
            buttons[i]();
            Host.Frame();
            AssertLoads(scenes[i]);
            Assert.Equal(new[] { 9, 10, 8, 11 }[i], Application.loadedLevel);
        }
    }

    // Each animal's saved night flags uncover the level after each one finished.
    [Fact]
    public void NightLevelCoversFollowTheSavedFlagsAndLevelsLoadTheForest()
    {
        NightLevelSelection night = Build<NightLevelSelection>();
        GameObject[] covers = { night.Upper2, night.Upper3, night.Upper4, night.Upper5, night.Upper6 };
        for (int animal = 0; animal < 4; animal++)
        {
            PlayerPrefs.SetInt("index", animal);
            // For example, animal 2 sets Animal2NightL3, which hides covers[2], the Upper4 cover.
            PlayerPrefs.SetInt("Animal" + animal + "NightL" + (animal + 1), 1);
            Host.Frame();
            for (int level = 0; level < 5; level++)
            {
                Assert.Equal(level != animal, covers[level].activeSelf);
            }
        }
        Action[] levels = { night.Night1, night.Night2, night.Night3, night.Night4, night.Night5, night.Night6 };
        for (int i = 0; i < 6; i++)
        {
            levels[i]();
            // Night buttons 1–6 store levels 7–12, and the last press loads Forest.
            Assert.Equal(7 + i, PlayerPrefs.GetInt("Level"));
        }
        Host.Frame();
        AssertLoads("Forest");
        Assert.Equal(11, Application.loadedLevel);
        // Back on a fresh screen loads EnvoirnmentSelection, at build index 12.
        Build<NightLevelSelection>().Back();
        Host.Frame();
        AssertLoads("EnvoirnmentSelection");
        Assert.Equal(12, Application.loadedLevel);
    }

    // A destroyed copy is replaced by the next call and handed out by the one after.
    [Fact]
    public void PoolHandsOutFreeCopiesUntilAllAreInUse()
    {
        GameObject prefab = Obj("bird");
        prefab.AddComponent<UnityEngine.UI.Text>().text = "crow";
        Pool pool = Add<Pool>();
        // Makes two copies of the prefab, keeping its Text content.
        pool.CreatePool(prefab, 2);
        GameObject first = pool.GetObject();
        GameObject second = pool.GetObject();
        Assert.True(first.activeSelf && second.activeSelf);
        Assert.NotSame(first, second);
        Assert.Equal("crow", first.GetComponent<UnityEngine.UI.Text>().text);
        // With both copies handed out, the pool returns null.
        Assert.Null(pool.GetObject());
        UnityEngine.Object.Destroy(first);
        Assert.Null(pool.GetObject());
        GameObject refill = pool.GetObject();
        Assert.True(refill && refill.activeSelf);
    }

    [Fact]
    public void ListBankServesItsContents()
    {
        ListBank bank = Add<ListBank>();
        Assert.Same(bank, ListBank.Instance);
        // Index 2 holds "3" and the list has five entries.
        Assert.Equal("3", bank.getListContent(2));
        Assert.Equal(5, bank.getListLength());
    }

    [Fact]
    public void PlayButtonOpensTwoPanelsAndClosesTwo()
    {
        playbtn play = Build<playbtn>(p =>
        {
            p.panel_open.SetActive(false);
            p.panel2_open.SetActive(false);
        });
        // One press shows both open panels and hides both close panels.
        play.btnpush();
        Assert.True(play.panel_open.activeSelf && play.panel2_open.activeSelf);
        Assert.False(play.panel_close.activeSelf || play.panel2_close.activeSelf);
    }

    [Fact]
    public void StartTweenTogglesAtTheEndOfTheFirstFrame()
    {
        EasyTween tween = Build<EasyTween>(t => t.panel.SetActive(false));
        // The start tween is linked to an ActivateOnEnable object, and the panel stays hidden
        // until a frame runs.
        Build<ActivateOnEnable>(a => a.EasyTweenStart = tween);
        Assert.False(tween.panel.activeSelf);
        Host.Frame();
        Assert.True(tween.panel.activeSelf);
        // A second frame does not toggle the panel back, so the toggle happens once.
        Host.Frame();
        Assert.True(tween.panel.activeSelf);
    }
}
