/*
 * Runs when the level-complete panel is enabled. It shows an interstitial ad, looks up the cash
 * and bonus for DataCentre.CurrentLevel, adds their sum to DataCentre.Coins, then marks the next
 * level, bird or environment as unlocked and saves. Which unlock flag is written depends on
 * DataCentre.EnvID (1 to 3), that environment's bird ID (1 to 7), and whether CurrentLevel is at
 * most 8 or is exactly 9. While the panel is active, Update keeps the coin and score labels in
 * step with DataCentre. The button handlers read the same DataCentre fields to either reload the
 * current environment's gameplay scene, or switch to a level, bird or menu panel and then load the
 * MainMenu scene.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Derives from IMenuController, which supplies the virtual Update overridden here and the
/// inherited SwitchNextMenu that NextButton calls. The public fields are assigned from the scene.
/// All reward and unlock work happens on each enable rather than once at start.
/// </summary>
public class LevelCompleteController : IMenuController
{

    /// <summary>
    /// Labels for the reward breakdown. OnEnable writes levelCash, levelBonus and their sum into
    /// these three, in that order.
    /// </summary>
    public Text levelcashText;
    public Text levelbonusText;
    public Text totalCashText;

    /// <summary>
    /// Recomputed on every enable from DataCentre's per-level tables, so any value set on the
    /// component beforehand is overwritten before it is shown.
    /// </summary>
    public int levelCash;
    public int levelBonus;
    public int totalCash;

    /// <summary>
    /// Running totals that Update rewrites every frame, unlike the three reward labels, which are
    /// written once per enable.
    /// </summary>
    public Text TotalCoinsText;
	public Text TotalScoreText;

    public GameObject NextButton01;
    public GameObject NextButton02;
	/// <summary>
	/// GameObject holding the completion message. OnEnable hides it while more levels remain for
	/// the current bird. It fills and shows it once CurrentLevel is 9 or more, reaching the text
	/// through GetComponent&lt;Text&gt; because the field holds the GameObject rather than the
	/// Text.
	/// </summary>
	public GameObject LastLEvelText;

    /// <summary>
    /// Panels that NextButton can hand over to: levelSelection while levels remain for the bird,
    /// birdSelection after the last level of birds 1 to 6, and menuSelection after the last level
    /// of bird 7.
    /// </summary>
    public IMenuController levelSelection;
    public IMenuController birdSelection;
    public IMenuController menuSelection;

    /// <summary>
    /// Order matters here: the reward is credited to Coins before the unlock branches run, so each
    /// of their Save calls, and the final Save, stores the new balance. The credit happens on every
    /// enable, so enabling this panel twice for one finished level adds the reward twice.
    /// </summary>
    private void OnEnable()
    {
        // Shown first, before any reward or unlock work, so AdManager._Instance must already exist
        // whenever this panel is enabled.
        AdManager._Instance.ShowInterstitial();
        // CurrentLevel indexes the tables directly, so it must be a valid index into both
        // LevelCompleteCash and LevelCompleteBonus.
        levelCash = DataCentre.LevelCompleteCash[DataCentre.CurrentLevel];
        levelcashText.text = levelCash.ToString();

        levelBonus = DataCentre.LevelCompleteBonus[DataCentre.CurrentLevel];
        levelbonusText.text = levelBonus.ToString();

        // Example: a cash value of 500 and a bonus of 200 give totalCash 700, which is shown as
        // "700" and added to Coins.
        totalCash = levelCash + levelBonus;
        totalCashText.text = totalCash.ToString();

        // Added to the stored balance here, but only written to storage by a later DataCentre.Save
        // in this method.
        DataCentre.Coins = DataCentre.Coins + totalCash;

        // The same unlock rules repeat for each environment and bird. When CurrentLevel is at most
        // 8, the current bird's next level is marked unlocked. When it is exactly 9, the
        // environment's bird-unlock array is set at the index equal to the bird ID; for bird 7, an
        // entry of UnlockEnvironment is set instead. An EnvID outside 1 to 3, or a bird ID outside
        // 1 to 7, skips all of this and leaves only the coin credit.
        if (DataCentre.EnvID == 1)
        {

            // BirdID_Env01 selects which of the seven per-bird level arrays of environment 1 is
            // advanced.
            if (DataCentre.BirdID_Env01 == 1)
            {
                // Example: CurrentLevel 3 sets UnlockCrowBird_Environment01[4]; the highest index
                // any of these writes reach is 9, when CurrentLevel is 8.
                if (DataCentre.CurrentLevel <=8)
                {
                    // Saved straight away, and the message panel is hidden because this bird still
                    // has levels left.
                    DataCentre.UnlockCrowBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                
                }
                else
                {
                    // Every value above 8 reaches this else branch. Only exactly 9 writes a flag;
                    // higher values unlock nothing but still show the completion message.
                    if (DataCentre.CurrentLevel == 9)
                    {
                        // Bird ID 1 writes index 1 of UnlockBirdEnvironment1; each bird branch
                        // writes the index equal to its own ID.
                        DataCentre.UnlockBirdEnvironment1[1] = true;
                        DataCentre.Save();
                    }
                    // The message names the next bird to hunt; pressing Next from this state
                    // switches to birdSelection.
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Crow! Now Start Duck Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 2)
            {
                // Duck uses the same threshold of 8 as the crow branch, writing
                // UnlockDuckBird_Environment01 at CurrentLevel plus one.
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockDuckBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Duck! Now Start Eagle Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 3)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockEagleBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[3] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Eagle! Now Start Pigeon Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 4)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockPigeonBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[4] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Pigeon! Now Start Seagul Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 5)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSeagulBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[5] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Seagul! Now Start Owl Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 6)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockOwlBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[6] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Owl! Now Start Sparrow Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 7)
            {
                // Bird 7 is the last bird of environment 1, so its final level unlocks an
                // environment rather than another bird.
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSparrowBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        // For the last bird of environment 1, UnlockEnvironment is set at index 1
                        // in place of a bird-unlock entry.
                        DataCentre.UnlockEnvironment[1] = true;
                        DataCentre.Save();
                    }
                    // Unlike the other bird messages, this one does not tell the player to click
                    // Next; NextButton switches to menuSelection from this state.
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird in First Desert! Now Start 2nd Desert Hunting!";
                    LastLEvelText.SetActive(true);
                }
            }
        }
        else if (DataCentre.EnvID == 2)
        {
            // Environment 2 follows the environment 1 rules against the *_Environment02 arrays and
            // UnlockBirdEnvironment2, selected by BirdID_Env02.
            if (DataCentre.BirdID_Env02 == 1)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockCrowBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[1] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Crow! Now Start Duck Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 2)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockDuckBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Duck! Now Start Eagle Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 3)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockEagleBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[3] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Eagle! Now Start Pigeon Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 4)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockPigeonBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[4] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Pigeon! Now Start Seagul Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 5)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSeagulBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[5] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Seagul! Now Start Owl Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 6)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockOwlBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[6] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Owl! Now Start Sparrow Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 7)
            {
                // The last bird of environment 2: its level-9 finish writes UnlockEnvironment
                // rather than UnlockBirdEnvironment2.
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSparrowBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        // Environment 2's final level sets UnlockEnvironment at index 2.
                        DataCentre.UnlockEnvironment[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird in Second Desert! Now Start 3rd Desert Hunting!";
                    LastLEvelText.SetActive(true);
                }
            }
        }
        else if (DataCentre.EnvID == 3)
        {
            // Environment 3 follows the same rules with the *_Environment03 arrays and
            // UnlockBirdEnvironment3, selected by BirdID_Env03.
            if (DataCentre.BirdID_Env03 == 1)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockCrowBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[1] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Crow! Now Start Duck Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 2)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockDuckBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Duck! Now Start Eagle Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 3)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockEagleBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[3] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Eagle! Now Start Pigeon Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 4)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockPigeonBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[4] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Pigeon! Now Start Seagul Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 5)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSeagulBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[5] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Seagul! Now Start Owl Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 6)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockOwlBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                   LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[6] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Owl! Now Start Sparrow Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 7)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSparrowBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    // As in the other branches, only a CurrentLevel of exactly 9 writes an unlock
                    // flag; higher values just show the message.
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockEnvironment[2] = true;
                        DataCentre.Save();
                    }
                    // Shown after the last level of bird 7 in environment 3. NextButton then
                    // switches to menuSelection, as it does for bird 7 in the other environments.
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird in all Desert! Now Wait for new Update!";
                    LastLEvelText.SetActive(true);
                }
            }
        }

        // Persists the coin credit in every case. This includes the cases where CurrentLevel is
        // above 9, or the IDs match no branch, so that no earlier Save ran.
        DataCentre.Save();

        // Keeps the device screen from dimming or locking while this panel is shown.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    private void OnDisable()
    {

    }

    /// <summary>
    /// Runs every frame while the panel is active, so coin or hunt counts changed elsewhere appear
    /// without reopening the panel.
    /// </summary>
    public override void Update()
    {
        TotalCoinsText.text = DataCentre.Coins.ToString();
        // The score is ten points per bird hunted; for example, 7 birds hunted display as "70".
        TotalScoreText.text = (DataCentre.BirdHunted * 10).ToString();
    }
    /// <summary>
    /// Leaves for the main menu by scene name, without touching any DataCentre state.
    /// </summary>
    public void Home()
    {
        Singleton<MenuManager>.Instance.LoadScene("MainMenu");
    }
    /// <summary>
    /// Replays by reloading the gameplay scene of the current environment. EnvID 1, 2 or 3 goes to
    /// the matching helper below; any other value loads nothing.
    /// </summary>
    public void Restart()
    {
        if (DataCentre.EnvID == 1)
        {
            LoadGamePlay01();
        }
        else if (DataCentre.EnvID == 2)
        {
            LoadGamePlay02();
        }
        else if (DataCentre.EnvID == 3)
        {
            LoadGamePlay03();
        }
    }
    /// <summary>
    /// Picks the follow-up panel from EnvID, that environment's bird ID and CurrentLevel. Below 9,
    /// it goes to levelSelection; at exactly 9, it goes to birdSelection for birds 1 to 6 and to
    /// menuSelection for bird 7; any other value switches nothing. In every case, it then requests
    /// the MainMenu scene, sets DataCentre.backButtonDisable and logs CurrentLevel.
    /// </summary>
    public void NextButton()
    {
        if (DataCentre.EnvID == 1)
        {
            if (DataCentre.BirdID_Env01 == 1)
            {
                // Example: after finishing level 4, CurrentLevel is 4, so the level list is shown,
                // where OnEnable has already unlocked index 5.
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    // Level 9 is the last level of a bird, so the bird list is shown, where
                    // OnEnable has unlocked the next bird.
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env01 == 2)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env01 == 3)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env01 == 4)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env01 == 5)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env01 == 6)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env01 == 7)
            {
                // Bird 7 is the last bird of an environment, so at level 9 it leaves for
                // menuSelection instead of the bird list.
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(menuSelection);
                }
            }
        }
        else if (DataCentre.EnvID == 2)
        {
            // Environment 2 applies the identical level-and-bird rules using BirdID_Env02.
            if (DataCentre.BirdID_Env02 == 1)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env02 == 2)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env02 == 3)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env02 == 4)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env02 == 5)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env02 == 6)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env02 == 7)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(menuSelection);
                }
            }
        }
        else if (DataCentre.EnvID == 3)
        {
            // Environment 3 applies the identical level-and-bird rules using BirdID_Env03.
            if (DataCentre.BirdID_Env03 == 1)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env03 == 2)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env03 == 3)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env03 == 4)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env03 == 5)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env03 == 6)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env03 == 7)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    // The last level of the last bird in environment 3 also routes to
                    // menuSelection.
                    SwitchNextMenu(menuSelection);
                }
            }
        }
        // Runs after whichever panel switch happened above, whatever the IDs were, so the MainMenu
        // scene load is requested on every press.
        Singleton<MenuManager>.Instance.LoadScene("MainMenu");


        // DataCentre state is static, so this flag outlives the scene load requested just above.
        DataCentre.backButtonDisable = true;
        // Logs the level that decided the routing, to help trace which branch ran.
        Debug.Log("Current Level Value : " + DataCentre.CurrentLevel);
    }

 
    /// <summary>
    /// Loads the environment 1 gameplay scene by build index 1; Restart calls it when EnvID is 1.
    /// </summary>
    void LoadGamePlay01()
    {
        Singleton<MenuManager>.Instance.LoadScene(1);

    }

    /// <summary>
    /// Build index 2 holds environment 2's gameplay, chosen by Restart when EnvID is 2.
    /// </summary>
    void LoadGamePlay02()
    {
        Singleton<MenuManager>.Instance.LoadScene(2);
    }
    /// <summary>
    /// Build index 3 holds environment 3's gameplay, chosen by Restart when EnvID is 3.
    /// </summary>
    void LoadGamePlay03()
    {
        Singleton<MenuManager>.Instance.LoadScene(3);

    }

}
