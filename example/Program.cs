using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game's main path: each scene it visits is built as the scene holds
/// it (only what the path touches), frames are run, and buttons are pressed by calling their
/// handlers. Everything else happens through the game's own scripts.
/// </summary>
public static class Program
{
    static MainMenuController mainMenu;
    static BirdSelectionController birdMenu;
    static LevelSelectionController levelMenu;
    static EnhanceScrollViewHorizontal areas;
    static EnhanceScrollViewHorizontal levels;
    static FreeTimeController freeTime;
    static LevelFailController levelFail;

    public static void Main(string[] args)
    {
        // The first argument, when given, is the progress folder. Host.Reset points
        // Application.persistentDataPath there and makes PreviewLabs.PlayerPrefs read it afresh.
        string progress = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "bird-hunting-example");
        Host.Reset(progress);
        Console.WriteLine("Progress file in " + progress);
        // Each name must also be listed in the build settings file that Host reads, or
        // Application.LoadLevel logs an error and loads nothing.
        Scene("Logo", BuildLogo);
        Scene("SplashScreen", () => Add<LoadingMainMEnu>("Loading"));
        Scene("MainMenu", BuildMainMenu);
        Scene("ForestEnv01", BuildForest);

        Application.LoadLevel("Logo");
        // The requested load happens at the end of the first frame, which builds and wakes the
        // Logo scene. Its scripts get Start and Update only in the second frame.
        Host.Frame();
        Host.Frame();
        Console.WriteLine("Progress loaded at the logo: coins " + DataCentre.Coins + ", birds hunted " + DataCentre.BirdHunted);
        RunUntil("MainMenu");
        // The menu scene was built at the end of the last frame, so one more frame runs its Start.
        // For each carousel, Start centres item startCenterIndex, which is 0 here because Carousel
        // never sets it.
        Host.Frame();
        Console.WriteLine("Main menu: coins " + mainMenu.TotalCashText.text + ", score " + mainMenu.TotalScoreText.text + ", centred area " + Centred(areas));

        mainMenu.Environment01();
        // A button press is a direct call of its handler. SwitchNextMenu records mainMenu as the
        // bird menu's previous menu, shows the bird menu and hides the main menu.
        mainMenu.SwitchNextMenu(birdMenu);
        Console.WriteLine("Area " + DataCentre.EnvID + " chosen; bird menu open: " + birdMenu.gameObject.activeSelf);
        birdMenu.SelectBird(1);
        // The level menu was built inactive, so its scripts wake when SelectBird shows it and
        // start only in this frame.
        Host.Frame();
        Console.WriteLine("Bird " + DataCentre.BirdID_Env01 + " chosen; level menu open: " + levelMenu.gameObject.activeSelf + ", centred level " + Centred(levels));
        levelMenu.LoadLevel(0);
        RunUntil("ForestEnv01");

        Console.WriteLine("Level " + (DataCentre.CurrentLevel + 1) + " playing, " + DataCentre.totalGameTime[DataCentre.CurrentLevel] + " s on the clock");
        float waited = 0;
        // Steps frames until the HUD shows the free-time screen, for at most 120 s, about 7200
        // frames of 1/60 s. waited adds unscaled frame time while GameMaster counts down
        // Time.deltaTime, so the two agree only while Time.timeScale is 1.
        while (!freeTime.gameObject.activeSelf && waited < 120)
        {
            Host.Frame();
            waited += Host.FrameTime;
        }
        Host.Frame();
        Console.WriteLine("After " + waited.ToString("F1") + " s the time is up: free-time screen open, coins " + freeTime.totalcoinsText.text);
        freeTime.SkipButton();
        Host.Frame();
        Console.WriteLine("Skipped: loss screen open: " + levelFail.gameObject.activeSelf + ", coins " + levelFail.TotalCoinsText.text + ", score " + levelFail.TotalScoreText.text);
        levelFail.Home();
        RunUntil("MainMenu");
    }

    // Registers a scene builder that also prints the scene's name when it loads.
    static void Scene(string name, Action build)
    {
        Host.AddScene(name, () =>
        {
            // Host sets the loaded level before it calls the builder, so the printed index is the
            // new scene's place in the build list, for example 0 for a scene listed first.
            Console.WriteLine("-- scene " + name + " (build index " + Application.loadedLevel + ")");
            build();
        });
    }

    static void RunUntil(string scene)
    {
        // At most 600 frames, which is 10 s at 60 frames a second. It returns after that even when
        // the scene has not loaded.
        for (int i = 0; i < 600 && Application.loadedLevelName != scene; i++)
        {
            Host.Frame();
        }
    }

    static void BuildLogo()
    {
        // AdManager goes in the first scene because its Awake sets AdManager._Instance and keeps
        // its object across later scene loads, for the menus that call it.
        Add<AdManager>("AdManager");
        Add<logoscreen>("Logo");
    }

    static void BuildMainMenu()
    {
        mainMenu = Add<MainMenuController>("MainMenu");
        mainMenu.TotalCashText = Add<Text>("Cash", mainMenu);
        mainMenu.TotalScoreText = Add<Text>("Score", mainMenu);
        areas = Carousel("Areas", mainMenu, 3, item => item.isEnvironment = true);
        mainMenu.Environments = areas;

        birdMenu = Add<BirdSelectionController>("BirdMenu");
        birdMenu.gameObject.SetActive(false);
        levelMenu = Add<LevelSelectionController>("LevelMenu");
        levelMenu.gameObject.SetActive(false);
        birdMenu.levelSelection = levelMenu;
        levelMenu.TotalCoinsText = Add<Text>("Coins", levelMenu);
        levelMenu.TotalScoreText = Add<Text>("Score", levelMenu);
        levelMenu.backButtonEnabled = NewObject("BackOn", levelMenu);
        levelMenu.backButtonDisbaled = NewObject("BackOff", levelMenu);
        levelMenu.Levels01 = NewObject("Levels01", levelMenu);
        levelMenu.Levels02 = NewObject("Levels02", levelMenu);
        levelMenu.Levels03 = NewObject("Levels03", levelMenu);
        levelMenu.Levels01.SetActive(false);
        // Ten crow levels go under Levels01. Levels01 is inactive, so neither this carousel nor
        // its items run Start while it stays hidden.
        levels = Carousel("CrowLevels", levelMenu.Levels01.transform, 10, item => item.isBird01_Env01 = true);
        levelMenu.levelEnv01 = new[] { levels };
    }

    static void BuildForest()
    {
        Add<GameMaster>("GameMaster");
        HUDMenuController hud = Add<HUDMenuController>("HUD");
        freeTime = Add<FreeTimeController>("FreeTime");
        freeTime.totalcoinsText = Add<Text>("Coins", freeTime);
        levelFail = Add<LevelFailController>("LevelFailed");
        levelFail.TotalCoinsText = Add<Text>("Coins", levelFail);
        levelFail.TotalScoreText = Add<Text>("Score", levelFail);
        freeTime.levelfailController = levelFail;
        hud.FreeTimeWatchAd = freeTime;
        hud.LevelFailed = levelFail;
        freeTime.gameObject.SetActive(false);
        levelFail.gameObject.SetActive(false);
    }

    // A carousel of count items, each with its image and button, buttonId its place.
    static EnhanceScrollViewHorizontal Carousel(string name, Component parent, int count, Action<MyUGUIEnhanceItemHorizontal> setUp)
    {
        EnhanceScrollViewHorizontal view = Add<EnhanceScrollViewHorizontal>(name, parent);
        // buttonId counts from 0 while the names count from 1. With a count of 3, Areas1 has
        // buttonId 0 and Areas3 has buttonId 2.
        view.items = new EnhanceItemHorizontal[count];
        for (int i = 0; i < count; i++)
        {
            MyUGUIEnhanceItemHorizontal item = Add<MyUGUIEnhanceItemHorizontal>(name + (i + 1), view);
            item.gameObject.AddComponent<RawImage>();
            item.gameObject.AddComponent<Button>();
            item.buttonId = i;
            setUp(item);
            view.items[i] = item;
        }
        return view;
    }

    // The centred item is drawn last, on top of the others.
    static string Centred(EnhanceScrollViewHorizontal view)
    {
        Transform last = null;
        foreach (EnhanceItemHorizontal item in view.items)
        {
            if (last == null || item.transform.GetSiblingIndex() > last.GetSiblingIndex())
            {
                last = item.transform;
            }
        }
        return last.gameObject.name + (last.GetComponent<Button>().enabled ? " (unlocked)" : " (locked)");
    }

    static T Add<T>(string name, Component parent = null) where T : Component
    {
        return NewObject(name, parent).AddComponent<T>();
    }

    static GameObject NewObject(string name, Component parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        return go;
    }
}
