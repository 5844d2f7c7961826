/*
 * Checks MainMenuController. When opened, it restores time, loads saved progress, centres the area
 * carousel on the last unlocked area and shows totals. It also covers the exit prompt, the area
 * and level buttons, and the store links. MainMenu builds the controller with a three-item
 * carousel of area entries.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    private static MainMenuController MainMenu()
    {
        return Build<MainMenuController>(m => m.Environments = Carousel(3, item => item.isEnvironment = true));
    }

    // Two areas unlocked centre the second.
    [Fact]
    public void OpeningRunsTimeLoadsProgressCentresTheLastUnlockedAreaAndShowsTotals()
    {
        // Progress is saved and then the game is restarted, so the menu can only get these values
        // by loading them back.
        DataCentre.UnlockEnvironment[1] = true;
        DataCentre.Coins = 2500;
        DataCentre.BirdHunted = 7;
        DataCentre.Save();
        Restart();
        // Time is frozen first so that the menu's reset of timeScale to 1 can be seen.
        Time.timeScale = 0;

        MainMenuController menu = MainMenu();
        Host.Frame();

        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("2500", menu.TotalCashText.text);
        // Seven birds give a score of 70, ten per bird.
        Assert.Equal("70", menu.TotalScoreText.text);
        // Areas 1 and 2 are unlocked, so the carousel starts centred on index 1.
        Assert.Equal(1, menu.Environments.startCenterIndex);
        Assert.True(Lit(menu.Environments.items[1]));
        Assert.False(Lit(menu.Environments.items[0]));
    }

    [Fact]
    public void ExitPromptOpensClosesAndQuits()
    {
        MainMenuController menu = MainMenu();
        menu.ExitPopUp.SetActive(false);
        menu.QuitGameButton();
        Assert.True(menu.ExitPopUp.activeSelf);
        menu.NoButton();
        Assert.False(menu.ExitPopUp.activeSelf);
        Assert.False(Host.QuitRequested);
        // Only YesButton asks the host to quit; NoButton just closes the prompt.
        menu.YesButton();
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void AreaButtonsSetTheAreaAndReenableTheBackButton()
    {
        MainMenuController menu = MainMenu();
        System.Action[] areas = { menu.Environment01, menu.Environment02, menu.Environment03 };
        for (int i = 0; i < 3; i++)
        {
            DataCentre.backButtonDisable = true;
            areas[i]();
            // Area buttons store 1-based area numbers in EnvID.
            Assert.Equal(i + 1, DataCentre.EnvID);
            Assert.False(DataCentre.backButtonDisable);
        }
    }

    [Fact]
    public void LevelButtonStoresTheLevelFromZeroAndLoadsTheGameScene()
    {
        // Level button 3 stores CurrentLevel 2, counted from zero. MyGameScene is expected at
        // build index 6.
        MainMenu().LoadLevel(3);
        Assert.Equal(2, DataCentre.CurrentLevel);
        AssertLoads("MyGameScene");
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void StoreLinksOpenTheirPages()
    {
        MainMenuController menu = MainMenu();
        menu.RateUs();
        menu.More();
        menu.OpenDuckHunting();
        menu.OpenBirdHunting();
        menu.OpenDinoBowHunting();
        menu.OpenDinoDesertHunting();
        Add<FunctionScript>().MoreGames();
        Add<FunctionScript>().Rate();
        Add<GameOverScript>().Rate();
        // Nine link calls give eight distinct URLs, so exactly one store page is opened by two
        // calls. Every URL lies under the Play Store apps path.
        Assert.Equal(9, Host.OpenedURLs.Count);
        Assert.All(Host.OpenedURLs, url => Assert.StartsWith("https://play.google.com/store/apps/", url));
        Assert.Equal(8, new System.Collections.Generic.HashSet<string>(Host.OpenedURLs).Count);
    }
}
