/*
 * Tests the bird and level selection screens. Carousels light the centred item when its unlock
 * table allows it. A chosen bird is stored for the current area and opens the level menu. The
 * level menu centres each list on its latest unlock, shows the right area panel and loads the
 * area's scene. Each test sets DataCentre state before the controller is activated or a frame
 * runs, because the checks depend on what is read at that point.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : GameTest
{
    [Fact]
    public void CarouselShowsTheCentredItemsLockAndCentresAClickedItem()
    {
        // Three environment items, centred on item 0 by default.
        EnhanceScrollViewHorizontal view = Carousel(3, item => item.isEnvironment = true);
        Host.Frame();
        // The centred item is lit and its neighbour greyed. The centred item is moved to sibling
        // index 2, last of the three, so UGUI draws it over the others.
        Assert.True(Lit(view.items[0]));
        Assert.Equal(Color.grey, view.items[1].GetComponent<RawImage>().color);
        Assert.Equal(2, view.items[0].transform.GetSiblingIndex());

        // The click centres item 1 at once, with no frame in between. Item 1 is shown locked, grey
        // with its button disabled, and item 0 goes grey once it is off centre.
        view.items[1].GetComponent<Button>().onClick.Invoke();

        Assert.Equal(2, view.items[1].transform.GetSiblingIndex());
        Assert.Equal(Color.grey, view.items[1].GetComponent<RawImage>().color);
        Assert.False(view.items[1].GetComponent<Button>().enabled);
        Assert.Equal(Color.grey, view.items[0].GetComponent<RawImage>().color);
    }

    // Bird and level items read the tables of the area in EnvID, and only those.
    [Fact]
    public void CarouselItemsReadTheTablesOfTheCurrentArea()
    {
        // Entry 1 is unlocked in the area-2 bird table and in the table read by bird 3 of area 2.
        // The area-3 list gets no unlock.
        DataCentre.EnvID = 2;
        DataCentre.UnlockBirdEnvironment2[1] = true;
        DataCentre.UnlockEagleBird_Environment02[1] = true;
        EnhanceScrollViewHorizontal birds = Carousel(2, item => item.isBirds_Env02 = true);
        EnhanceScrollViewHorizontal levels = Carousel(2, item => item.isBird03_Env02 = true);
        EnhanceScrollViewHorizontal otherArea = Carousel(2, item => item.isBird03_Env03 = true);
        birds.startCenterIndex = levels.startCenterIndex = otherArea.startCenterIndex = 1;
        // The button is disabled beforehand, so the last check shows that the frame left this list
        // alone while EnvID is 2.
        otherArea.items[1].GetComponent<Button>().enabled = false;
        Host.Frame();
        Assert.True(Lit(birds.items[1]));
        Assert.True(Lit(levels.items[1]));
        Assert.False(otherArea.items[1].GetComponent<Button>().enabled);
    }

    private static LevelSelectionController LevelMenu()
    {
        // Builds 3 areas of 7 birds, each bird a 10-level carousel tied to its area's panel. All
        // three panels are hidden, so after opening, only what the controller activates is shown.
        return Menu<LevelSelectionController>(m =>
        {
            m.levelEnv01 = new EnhanceScrollViewHorizontal[7];
            m.levelEnv02 = new EnhanceScrollViewHorizontal[7];
            m.levelEnv03 = new EnhanceScrollViewHorizontal[7];
            for (int i = 0; i < 7; i++)
            {
                // Flag reads i when Carousel calls it, and a for loop shares one i across
                // iterations. This therefore tags bird i + 1 only if the callback runs before the
                // loop moves on.
                m.levelEnv01[i] = Carousel(10, item => Flag(item, i + 1, 1), m.Levels01);
                m.levelEnv02[i] = Carousel(10, item => Flag(item, i + 1, 2), m.Levels02);
                m.levelEnv03[i] = Carousel(10, item => Flag(item, i + 1, 3), m.Levels03);
            }
            m.Levels01.SetActive(false);
            m.Levels02.SetActive(false);
            m.Levels03.SetActive(false);
        });
    }

    // Marks a level item as one of that bird's in that area.
    private static void Flag(MyUGUIEnhanceItemHorizontal item, int bird, int env)
    {
        // For bird 4 in area 2 this sets isBird04_Env02. The name only fits single-digit numbers.
        // A missing field makes GetField return null, and SetValue then throws.
        typeof(MyUGUIEnhanceItemHorizontal).GetField("isBird0" + bird + "_Env0" + env).SetValue(item, true);
    }

    [Fact]
    public void ChoosingABirdStoresItForTheAreaAndOpensTheLevels()
    {
        LevelSelectionController levels = LevelMenu();
        BirdSelectionController birds = Build<BirdSelectionController>(b => b.levelSelection = levels);
        DataCentre.EnvID = 2;
        // Bird 5 with EnvID 2 fills only the area-2 slot and leaves area 1 at 0. The bird menu is
        // then swapped for the level menu.
        birds.SelectBird(5);
        Assert.Equal(5, DataCentre.BirdID_Env02);
        Assert.Equal(0, DataCentre.BirdID_Env01);
        Assert.True(levels.gameObject.activeSelf);
        Assert.False(birds.gameObject.activeSelf);
    }

    [Fact]
    public void LevelMenuOpensTheAreaPanelCentredOnTheLastUnlockedLevel()
    {
        LevelSelectionController menu = LevelMenu();
        // Area 2, bird 4, so the list to centre is levelEnv02[3]. With entries 1 and 2 unlocked,
        // it centres on 2 and lights that item.
        SetBird(2, 4);
        DataCentre.UnlockPigeonBird_Environment02[1] = DataCentre.UnlockPigeonBird_Environment02[2] = true;
        DataCentre.backButtonDisable = true;
        DataCentre.Coins = 640;

        menu.gameObject.SetActive(true);
        Host.Frame();

        Assert.True(menu.Levels02.activeSelf);
        Assert.False(menu.Levels01.activeSelf);
        Assert.Equal(2, menu.levelEnv02[3].startCenterIndex);
        Assert.True(Lit(menu.levelEnv02[3].items[2]));
        Assert.False(menu.backButtonEnabled.activeSelf);
        Assert.True(menu.backButtonDisbaled.activeSelf);
        Assert.Equal("640", menu.TotalCoinsText.text);

        // Closing the menu also hides the area panel it opened.
        menu.gameObject.SetActive(false);
        Assert.False(menu.Levels02.activeSelf);
    }

    // Every area and bird centres its own list; an unknown bird moves none.
    [Fact]
    public void EachBirdOfEachAreaCentresItsOwnLevelList()
    {
        LevelSelectionController menu = LevelMenu();
        for (int env = 1; env <= 3; env++)
        {
            for (int bird = 1; bird <= 8; bird++)
            {
                SetBird(env, bird);
                // Bird 8 has no list and gets no unlock, so every list stays at 0 for it.
                if (bird <= 7)
                {
                    // Only entry bird is set, yet every bird expects centre 1, so the centre does
                    // not follow the index of the set entry.
                    Levels(env, bird)[bird] = true;
                }
                menu.gameObject.SetActive(true);
                EnhanceScrollViewHorizontal[] lists = env == 1 ? menu.levelEnv01 : env == 2 ? menu.levelEnv02 : menu.levelEnv03;
                for (int i = 0; i < 7; i++)
                {
                    // Only list bird - 1 is centred. Resetting each list and deactivating the menu
                    // keeps one pass from leaking into the next.
                    Assert.Equal(i == bird - 1 ? 1 : 0, lists[i].startCenterIndex);
                    lists[i].startCenterIndex = 0;
                }
                menu.gameObject.SetActive(false);
            }
        }
    }

    [Fact]
    public void ChoosingALevelLoadsTheAreasSceneAndSaves()
    {
        LevelSelectionController menu = LevelMenu();
        DataCentre.EnvID = 3;
        // Restart and Load show that CurrentLevel was saved and not just set. Area 3 picks
        // ForestEnv03.
        menu.LoadLevel(4);
        Restart();
        DataCentre.Load();
        Assert.Equal(4, DataCentre.CurrentLevel);
        AssertLoads("ForestEnv03");
    }
}
