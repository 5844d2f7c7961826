/*
 * Checks the in-level HUD, the GameManager event broadcast, the pause and free-time screens, and
 * the GameMaster clock and input flags. GameManager.Instance passes level events on to every
 * active GameController, and the HUD reacts by switching to the matching screen, in some cases
 * after a delay. Host.Run advances game time, so the tests measure each delay by checking just
 * before and just after it. Hud builds the screens as the gameplay scene links them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class LevelTests : GameTest
{
    // The gameplay scene's menus, as ForestEnv01 wires them.
    private static HUDMenuController Hud()
    {
        // The same fail screen goes to the HUD and to the free-time screen, so skipping on the
        // free-time screen opens the very screen the HUD holds.
        LevelFailController fail = Menu<LevelFailController>();
        return Build<HUDMenuController>(h =>
        {
            h.LevelComplete = Menu<LevelCompleteController>();
            h.LevelFailed = fail;
            h.FreeTimeWatchAd = Menu<FreeTimeController>(f => f.levelfailController = fail);
        });
    }

    [Fact]
    public void LevelEventsSwitchTheHudToTheirScreens()
    {
        HUDMenuController hud = Hud();
        // The switch to the complete screen is delayed: it has not happened at 1.9 s but has by
        // 2.05 s.
        GameManager.Instance.LevelComplete();
        Host.Run(1.9f);
        Assert.False(hud.LevelComplete.gameObject.activeSelf);
        Host.Run(0.15f);
        Assert.True(hud.LevelComplete.gameObject.activeSelf);
        // Switching to a screen hides the HUD itself.
        Assert.False(hud.gameObject.activeSelf);

        // Inactive controllers are not told about events, so the HUD is re-enabled before each new
        // event.
        hud.gameObject.SetActive(true);
        GameManager.Instance.LevelFailed();
        // The fail screen appears after a shorter delay, between 0.25 s and 0.35 s.
        Host.Run(0.25f);
        Assert.False(hud.LevelFailed.gameObject.activeSelf);
        Host.Run(0.1f);
        Assert.True(hud.LevelFailed.gameObject.activeSelf);

        hud.gameObject.SetActive(true);
        // The free-time screen opens within one frame, with no delay.
        GameManager.Instance.WatchAdForTime();
        Host.Frame();
        Assert.True(hud.FreeTimeWatchAd.gameObject.activeSelf);
    }

    [Fact]
    public void HudButtonsSetTheInputFlagsAndPauseTheLookControls()
    {
        HUDMenuController hud = Hud();
        // A GameMaster must exist for the HUD buttons to set its flags, as the next test shows.
        Add<GameMaster>();
        playerrotate player = Add<playerrotate>();
        camerarotate look = Add<camerarotate>();
        Host.Frame();

        hud.FirePressed();
        Assert.True(GameMaster.isFiring);
        hud.FireReleased();
        Assert.False(GameMaster.isFiring);
        hud.ZoomPressed();
        Assert.True(GameMaster.isZooming);
        // Zoom is a toggle: a second press clears it.
        hud.ZoomPressed();
        Assert.False(GameMaster.isZooming);
        hud.ReloadingPRessed();
        Assert.True(GameMaster.isReloading);
        hud.ReloadingUnpressed();
        Assert.False(GameMaster.isReloading);

        // Pausing disables both the player rotation and the camera look controls.
        hud.Pause();
        Assert.False(player.enabled || look.enabled);
        // Time is frozen by hand so that Resume's reset of timeScale to 1 can be seen.
        Time.timeScale = 0;
        hud.Resume();
        Assert.Equal(1f, Time.timeScale);
        // The look controls return only after a delay between 0.75 s and 0.85 s, not at the same
        // moment as Resume.
        Host.Run(0.75f);
        Assert.False(player.enabled);
        Host.Run(0.1f);
        Assert.True(player.enabled && look.enabled);
    }

    [Fact]
    public void HudButtonsDoNothingWithoutAGameMaster()
    {
        HUDMenuController hud = Hud();
        Host.Frame();
        hud.FirePressed();
        hud.ZoomPressed();
        hud.ReloadingPRessed();
        Assert.False(GameMaster.isFiring || GameMaster.isZooming || GameMaster.isReloading);
    }

    /// <summary>
    /// Records the name of each callback in the order it arrives.
    /// </summary>
    private class Listener : GameController
    {
        public readonly List<string> heard = new List<string>();
        public override void OnLevelStart() { heard.Add("Start"); }
        public override void OnLevelFailed() { heard.Add("Failed"); }
        public override void OnLevelRestart() { heard.Add("Restart"); }
        public override void OnLevelRevive() { heard.Add("Revive"); }
        public override void OnLevelPaused() { heard.Add("Paused"); }
        public override void OnLevelResume() { heard.Add("Resume"); }
        public override void OnLevelComplete() { heard.Add("Complete"); }
        public override void OnTaskComplete() { heard.Add("Task"); }
        public override void OnFreeTimeWatchVideo() { heard.Add("FreeTime"); }
    }

    [Fact]
    public void GameManagerTellsEveryActiveControllerAndNoInactiveOne()
    {
        Listener first = Add<Listener>();
        Listener second = Add<Listener>();
        Listener closed = Add<Listener>();
        // A disabled object must receive none of the events below.
        closed.gameObject.SetActive(false);
        GameManager manager = GameManager.Instance;
        manager.LevelStart();
        manager.LevelFailed();
        manager.LevelRestart();
        manager.LevelRevive();
        manager.LevelPaused();
        manager.LevelResume();
        manager.LevelComplete();
        manager.TaskCompleted();
        manager.WatchAdForTime();
        // Each active listener hears every event once, in the order the calls were made.
        string[] all = { "Start", "Failed", "Restart", "Revive", "Paused", "Resume", "Complete", "Task", "FreeTime" };
        Assert.Equal(all, first.heard);
        Assert.Equal(all, second.heard);
        Assert.Empty(closed.heard);
    }

    [Fact]
    public void PauseMenuFreezesTimeShowsTotalsAndResumesRestartsOrGoesHome()
    {
        DataCentre.Coins = 90;
        PauseMenuController pause = Menu<PauseMenuController>();
        // Enabling the pause screen shows one ad and freezes time at once. The coin text is filled
        // only after a frame.
        pause.gameObject.SetActive(true);
        Assert.Single(Advertisement.shown);
        Assert.Equal(0f, Time.timeScale);
        Host.Frame();
        Assert.Equal("90", pause.TotalCoinsText.text);
        pause.Resume();
        Assert.Equal(1f, Time.timeScale);
        for (int env = 1; env <= 3; env++)
        {
            DataCentre.EnvID = env;
            // Each Restart and Home starts from frozen time, so the checks prove that both restore
            // timeScale to 1 before leaving the scene.
            Time.timeScale = 0;
            pause.Restart();
            AssertLoads("ForestEnv0" + env);
            Assert.Equal(1f, Time.timeScale);
        }
        Time.timeScale = 0;
        pause.Home();
        AssertLoads("MainMenu");
        Assert.Equal(1f, Time.timeScale);
    }

    // Level 2 has 80 seconds.
    [Fact]
    public void LevelClockCountsDownAndOpensTheFreeTimeScreen()
    {
        // CurrentLevel 1 is level 2, with 80 s. After 30 s about 50 s remain. At 79.9 s the screen
        // is still closed, and by 80.1 s it is open with the clock held at 0.
        DataCentre.CurrentLevel = 1;
        HUDMenuController hud = Hud();
        GameMaster clock = Add<GameMaster>();
        Host.Run(30);
        Assert.InRange(clock.currentGameTime, 49.9f, 50.1f);
        Host.Run(49.9f);
        Assert.False(hud.FreeTimeWatchAd.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.True(hud.FreeTimeWatchAd.gameObject.activeSelf);
        Assert.Equal(0f, clock.currentGameTime);
    }

    [Fact]
    public void FreeTimeFreezesTimeAndSkipsToTheLossScreenOrShowsAVideo()
    {
        DataCentre.Coins = 55;
        HUDMenuController hud = Hud();
        GameMaster clock = Add<GameMaster>();
        Host.Frame();
        // The HUD field holds the FreeTimeController built in Hud, so this cast succeeds.
        FreeTimeController freeTime = (FreeTimeController)hud.FreeTimeWatchAd;
        // The screen is opened directly instead of waiting for the clock to run out.
        hud.SwitchNextMenu(freeTime);
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("55", freeTime.totalcoinsText.text);

        // The video button requests the "rewardedVideo" placement.
        freeTime.WatchVideo();
        Assert.Equal(new[] { "rewardedVideo" }, Advertisement.shown);

        // Skipping closes the free-time screen, opens the shared loss screen and leaves the clock
        // at zero.
        freeTime.SkipButton();
        Assert.True(hud.LevelFailed.gameObject.activeSelf);
        Assert.False(freeTime.gameObject.activeSelf);
        Assert.Equal(0f, clock.currentGameTime);
    }
}
