/*
 * Checks the level-complete and level-failed screens. SetBird picks the area and bird, and
 * DataCentre.CurrentLevel holds the zero-based level just played, so CurrentLevel 3 is level 4.
 * The win logic runs when the win screen is enabled. Its results appear as text, as unlock flags
 * in DataCentre's arrays, and as data that survives Restart followed by DataCentre.Load. The ad
 * placements each screen shows are read back from Advertisement.shown. The Next, Replay and Home
 * buttons are checked by the menu object they activate or by the scene that AssertLoads expects.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class LevelEndTests : GameTest
{
    /// <summary>
    /// Turns the screen on to run the win logic, then off again, so the next call in a loop runs it
    /// afresh on the same controller.
    /// </summary>
    private static void Win(LevelCompleteController win)
    {
        win.gameObject.SetActive(true);
        win.gameObject.SetActive(false);
    }

    // Level 4 of the first bird pays 250 + 70.
    [Fact]
    public void WinningShowsAnAdPaysTheRewardUnlocksTheNextLevelAndSaves()
    {
        SetBird(1, 1);
        DataCentre.CurrentLevel = 3;
        LevelCompleteController win = Menu<LevelCompleteController>();
        win.gameObject.SetActive(true);
        // Opening the win screen shows exactly one ad, using the "video" placement.
        Assert.Equal(new[] { "video" }, Advertisement.shown);
        Assert.Equal("250", win.levelcashText.text);
        Assert.Equal("70", win.levelbonusText.text);
        Assert.Equal("320", win.totalCashText.text);
        Assert.False(win.LastLEvelText.activeSelf);
        Restart();
        DataCentre.Load();
        // Reloading after Restart proves the reward and the unlock were saved, not just held in
        // memory.
        Assert.Equal(1320, DataCentre.Coins);
        // Index 4 is CurrentLevel 3 plus one, the next level.
        Assert.True(DataCentre.UnlockCrowBird_Environment01[4]);
    }

    [Fact]
    public void WinsUpToLevelEightUnlockTheNextLevelOfThatBirdInThatArea()
    {
        // One controller is reused for all 21 area and bird pairs, relying on Win to re-run it
        // each time.
        LevelCompleteController win = Menu<LevelCompleteController>();
        for (int env = 1; env <= 3; env++)
        {
            for (int bird = 1; bird <= 7; bird++)
            {
                SetBird(env, bird);
                DataCentre.CurrentLevel = 8;
                // The final-level message is forced on first, so the check below proves that a
                // non-final win hides it.
                win.LastLEvelText.SetActive(true);
                Win(win);
                // Winning CurrentLevel 8 unlocks index 9 of that bird's levels in that area.
                Assert.True(Levels(env, bird)[9]);
                Assert.False(win.LastLEvelText.activeSelf);
            }
        }
    }

    // The message names the bird just finished.
    [Fact]
    public void LevelNineOfBirdsOneToSixUnlocksTheNextBirdAndSaysSo()
    {
        string[] names = { "Crow", "Duck", "Eagle", "Pigeon", "Seagul", "Owl" };
        LevelCompleteController win = Menu<LevelCompleteController>();
        for (int env = 1; env <= 3; env++)
        {
            // This is the bird unlock array for the area. Bird numbers start at 1, so birds[bird]
            // is the slot of the next bird.
            bool[] birds = env == 1 ? DataCentre.UnlockBirdEnvironment1 : env == 2 ? DataCentre.UnlockBirdEnvironment2 : DataCentre.UnlockBirdEnvironment3;
            for (int bird = 1; bird <= 6; bird++)
            {
                SetBird(env, bird);
                DataCentre.CurrentLevel = 9;
                win.LastLEvelText.SetActive(false);
                Win(win);
                Assert.True(birds[bird]);
                Assert.True(win.LastLEvelText.activeSelf);
                Assert.StartsWith("You have completed all levels of Bird " + names[bird - 1] + "!", win.LastLEvelText.GetComponent<Text>().text);
            }
        }
    }

    // Area 3 has no area after it and sets the same entry as area 2.
    [Fact]
    public void LevelNineOfTheLastBirdUnlocksTheNextArea()
    {
        LevelCompleteController win = Menu<LevelCompleteController>();
        DataCentre.CurrentLevel = 9;
        SetBird(1, 7);
        Win(win);
        Assert.Equal(new[] { true, true, false }, DataCentre.UnlockEnvironment);
        // Finishing the last bird also shows the final message.
        Assert.True(win.LastLEvelText.activeSelf);
        SetBird(2, 7);
        Win(win);
        Assert.Equal(new[] { true, true, true }, DataCentre.UnlockEnvironment);
        SetBird(3, 7);
        // The entry is cleared first, so the area 3 win is shown to set index 2 by itself.
        DataCentre.UnlockEnvironment[2] = false;
        Win(win);
        Assert.True(DataCentre.UnlockEnvironment[2]);
        Assert.Contains("all Desert", win.LastLEvelText.GetComponent<Text>().text);
    }

    [Fact]
    public void AnUnknownAreaUnlocksNothingButStillSavesThePay()
    {
        LevelCompleteController win = Menu<LevelCompleteController>();
        // Area 4 lies outside areas 1 to 3.
        SetBird(4, 1);
        DataCentre.CurrentLevel = 9;
        win.LastLEvelText.SetActive(false);
        Win(win);
        // The message stays hidden because nothing was unlocked.
        Assert.False(win.LastLEvelText.activeSelf);
        Assert.False(DataCentre.UnlockBirdEnvironment1[1]);
        Restart();
        DataCentre.Load();
        Assert.Equal(1330, DataCentre.Coins);
    }

    // Every area and bird: a level below 9 leads to the levels, level 9 to the birds, and
    // level 9 of bird 7 to the areas.
    [Fact]
    public void NextOpensTheMenuThatFollowsTheLevelWonAndLoadsTheMainMenu()
    {
        // The three possible follow-up menus are supplied so that NextButton has one to open for
        // each case.
        LevelCompleteController win = Menu<LevelCompleteController>(w =>
        {
            w.levelSelection = Menu<IMenuController>();
            w.birdSelection = Menu<IMenuController>();
            w.menuSelection = Menu<IMenuController>();
        });
        for (int env = 1; env <= 3; env++)
        {
            for (int bird = 1; bird <= 7; bird++)
            {
                foreach (int level in new[] { 5, 9 })
                {
                    SetBird(env, bird);
                    DataCentre.CurrentLevel = level;
                    // The flag is cleared each time, so the check below proves that NextButton
                    // sets it.
                    DataCentre.backButtonDisable = false;
                    win.NextButton();
                    // For example, level 5 of any bird leads to levelSelection, level 9 of bird 3
                    // to birdSelection, and level 9 of bird 7 to menuSelection.
                    IMenuController next = level < 9 ? win.levelSelection : bird < 7 ? win.birdSelection : win.menuSelection;
                    Assert.True(next.gameObject.activeSelf);
                    // Unity's FindObjectsOfType returns only active objects, so a count of one
                    // means the win screen closed and only the next menu is open.
                    Assert.Equal(1, Object.FindObjectsOfType<IMenuController>().Length);
                    Assert.True(DataCentre.backButtonDisable);
                    // The opened menu is hidden again so that the count stays one on the next
                    // pass.
                    next.gameObject.SetActive(false);
                }
            }
        }
        // The NextButton calls in the loop are expected to have requested the main menu scene.
        AssertLoads("MainMenu");
    }

    // Win and loss screens: each area replays its own gameplay scene.
    [Fact]
    public void ReplayLoadsTheAreasGameplaySceneAndHomeTheMainMenu()
    {
        LevelCompleteController win = Menu<LevelCompleteController>();
        for (int env = 1; env <= 3; env++)
        {
            DataCentre.EnvID = env;
            // Replay loads ForestEnv0N for area N, and that scene sits at build index N.
            win.Restart();
            AssertLoads("ForestEnv0" + env);
            Assert.Equal(env, Application.loadedLevel);
        }
        win.Home();
        AssertLoads("MainMenu");
    }

    [Fact]
    public void LossScreenShowsAnAdAndTotalsAndReplaysOrGoesHome()
    {
        DataCentre.Coins = 300;
        // The score shown is ten per bird, so 4 birds give "40".
        DataCentre.BirdHunted = 4;
        LevelFailController fail = Menu<LevelFailController>();
        fail.gameObject.SetActive(true);
        // A frame passes so the totals are written before the texts are read.
        Host.Frame();
        Assert.Single(Advertisement.shown);
        Assert.Equal("300", fail.TotalCoinsText.text);
        Assert.Equal("40", fail.TotalScoreText.text);
        for (int env = 1; env <= 3; env++)
        {
            DataCentre.EnvID = env;
            fail.Restart();
            AssertLoads("ForestEnv0" + env);
        }
        fail.Home();
        AssertLoads("MainMenu");
    }
}
