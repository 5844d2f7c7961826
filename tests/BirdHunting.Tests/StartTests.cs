/*
 * Tests the start screens. The logo screen reloads saved progress, keeps the screen awake and
 * loads SplashScreen, build index 5, after 1.2 seconds. The splash screen loads MainMenu, index 4,
 * at once.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    // The wait is in real time, so a frozen time scale does not hold it.
    [Fact]
    public void LogoLoadsProgressKeepsTheScreenAwakeAndOpensTheSplashAfterOnePointTwoSeconds()
    {
        DataCentre.Coins = 777;
        DataCentre.Save();
        Restart();
        Time.timeScale = 0;
        Build<logoscreen>();
        Host.Frame();
        Assert.Equal(777, DataCentre.Coins);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // 1.1 seconds falls short of the wait, and 1.25 passes it.
        Host.Run(1.1f);
        Assert.Equal("", Application.loadedLevelName);
        Host.Run(0.15f);
        Assert.Equal("SplashScreen", Application.loadedLevelName);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void SplashLoadsTheMainMenuAtOnce()
    {
        Build<LoadingMainMEnu>();
        AssertLoads("MainMenu");
        Assert.Equal(4, Application.loadedLevel);
    }
}
