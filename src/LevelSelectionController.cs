/*
 * Drives the level-selection screen for the environment picked in the main menu. On enable it
 * resets its counter, sets where the selected bird's scroll view starts from that bird's unlock
 * flags in DataCentre, shows only the level panel for DataCentre.EnvID and picks which back button
 * object to show. Update keeps the coin and score labels in step with DataCentre every frame, and
 * LoadLevel records the chosen level, requests the environment's scene and saves. OnDisable hides
 * all three panels, so the next enable starts with only one visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionController : IMenuController
{
    public int currentUnlockedLevel;
    public int panelState;

    public GameObject Levels01;
    public GameObject Levels02;
    public GameObject Levels03;
    /// <summary>
    /// Running count of true unlock flags, used while ManagingCurrentOpenedLevel runs; that method
    /// only adds to it, so OnEnable and OnDisable reset it to 0.
    /// </summary>
    public int currentInt;

    /// <summary>
    /// One scroll view per bird, indexed by bird ID minus one (bird 1 uses element 0, bird 7
    /// element 6), so an array needs seven elements for every bird ID that can be selected.
    /// </summary>
    public EnhanceScrollViewHorizontal[] levelEnv01;
    public EnhanceScrollViewHorizontal[] levelEnv02;
    public EnhanceScrollViewHorizontal[] levelEnv03;

    public Text TotalCoinsText;
    public Text TotalScoreText;
    public  GameObject backButtonEnabled;
    public  GameObject backButtonDisbaled;


    void OnEnable()
    {
        // The reset has to come before ManagingCurrentOpenedLevel; without it a second visit would
        // add onto the previous count and push startCenterIndex past the unlocked levels.
        currentInt = 0;
        ManagingCurrentOpenedLevel();
        // Only the matching panel is activated; an EnvID outside 1 to 3 leaves all three hidden,
        // since OnDisable turned them off.
        if(DataCentre.EnvID==1)
        {
            Levels01.SetActive(true);
        }
        else if(DataCentre.EnvID==2)
        {
            Levels02.SetActive(true);
        }
        else if(DataCentre.EnvID==3)
        {
            Levels03.SetActive(true);
        }

        // Exactly one of the two back button objects ends up active: the flag set to true shows
        // backButtonDisbaled. The environment buttons in MainMenuController set it to false.
        if (DataCentre.backButtonDisable == true)
        {
            backButtonEnabled.SetActive(false);
            backButtonDisbaled.SetActive(true);
        }
        else {
            backButtonEnabled.SetActive(true);
            backButtonDisbaled.SetActive(false);
        }

        if (!DataCentre.noAds)
        {
        }

        // Keeps the screen from dimming or locking while this menu is shown.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }


    void OnDisable()
    {
        currentInt = 0;
        Levels01.SetActive(false);
        Levels02.SetActive(false);
        Levels03.SetActive(false);
    }


    /// <summary>
    /// Re-reads DataCentre every frame rather than on change, so coins earned or spent anywhere
    /// appear on the next frame. The score is ten per bird hunted: 7 birds show as 70.
    /// </summary>
    void Update()
    {
        TotalCoinsText.text = DataCentre.Coins.ToString();
        TotalScoreText.text =  (DataCentre.BirdHunted * 10).ToString();
    }

    /// <summary>
    /// levelNumber is stored unchanged, unlike MainMenuController.LoadLevel, which subtracts one.
    /// The scene name is chosen by EnvID; for any other EnvID no scene is requested, but the save
    /// still runs.
    /// </summary>
    public void LoadLevel(int levelNumber)
    {
        DataCentre.CurrentLevel = levelNumber;

        if(DataCentre.EnvID == 1)
        {
            Singleton<MenuManager>.Instance.LoadScene("ForestEnv01");
        }

        else if(DataCentre.EnvID == 2)
        {
            Singleton<MenuManager>.Instance.LoadScene("ForestEnv02");
        }
        else if(DataCentre.EnvID == 3)
        {
            Singleton<MenuManager>.Instance.LoadScene("ForestEnv03");
        }
       
        // Persists CurrentLevel together with all the other fields Save covers.
        DataCentre.Save();

    }

    /// <summary>
    /// For the bird selected in the current environment, counts the true flags in that bird's
    /// ten-entry unlock array and sets the matching scroll view's startCenterIndex to the count
    /// minus one. Any true entry is counted, not only a leading run, so the result equals the last
    /// unlocked index only while unlocks stay contiguous from index 0.
    /// </summary>
    void ManagingCurrentOpenedLevel()
    {
        if (DataCentre.EnvID == 1)
        {
            // Bird IDs 1 to 7 select the Crow, Duck, Eagle, Pigeon, Seagul, Owl and Sparrow arrays
            // in that order; any other ID, or an EnvID outside 1 to 3, leaves every
            // startCenterIndex untouched.
            if (DataCentre.BirdID_Env01 == 1)
            {
                for (int i = 0; i < DataCentre.UnlockCrowBird_Environment01.Length; i++)
                {
                    if (DataCentre.UnlockCrowBird_Environment01[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {
                     
                    }
                }

                // Example: flags true, true, true and then seven false give a count of 3, so the
                // view starts on index 2; with only the default entry 0 true it starts on index 0.
                levelEnv01[0].startCenterIndex = currentInt-1;
              
            }
            else if (DataCentre.BirdID_Env01 == 2)
            {
                for (int i = 0; i < DataCentre.UnlockDuckBird_Environment01.Length; i++)
                {
                    if (DataCentre.UnlockDuckBird_Environment01[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {
                       
                    }
                }
                levelEnv01[1].startCenterIndex = currentInt-1;
               
            }
            else if (DataCentre.BirdID_Env01 == 3)
            {
                for (int i = 0; i < DataCentre.UnlockEagleBird_Environment01.Length; i++)
                {
                    if (DataCentre.UnlockEagleBird_Environment01[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv01[2].startCenterIndex = currentInt-1;
               
            }
            else if (DataCentre.BirdID_Env01 == 4)
            {
                for (int i = 0; i < DataCentre.UnlockPigeonBird_Environment01.Length; i++)
                {
                    if (DataCentre.UnlockPigeonBird_Environment01[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv01[3].startCenterIndex = currentInt-1;
            
            }
            else if (DataCentre.BirdID_Env01 == 5)
            {
                for (int i = 0; i < DataCentre.UnlockSeagulBird_Environment01.Length; i++)
                {
                    if (DataCentre.UnlockSeagulBird_Environment01[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv01[4].startCenterIndex = currentInt-1;
               
            }
            else if (DataCentre.BirdID_Env01 == 6)
            {
                for (int i = 0; i < DataCentre.UnlockOwlBird_Environment01.Length; i++)
                {
                    if (DataCentre.UnlockOwlBird_Environment01[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv01[5].startCenterIndex = currentInt-1;
              
            }
            else if (DataCentre.BirdID_Env01 == 7)
            {
                for (int i = 0; i < DataCentre.UnlockSparrowBird_Environment01.Length; i++)
                {
                    if (DataCentre.UnlockSparrowBird_Environment01[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv01[6].startCenterIndex = currentInt-1;
               
            }
        }

        else if (DataCentre.EnvID == 2)
        {
            // Environment 2 applies the same bird-to-array mapping to the Environment02 arrays and
            // levelEnv02.
            if (DataCentre.BirdID_Env02 == 1)
            {
                for (int i = 0; i < DataCentre.UnlockCrowBird_Environment02.Length; i++)
                {
                    if (DataCentre.UnlockCrowBird_Environment02[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv02[0].startCenterIndex = currentInt - 1;
            }
            else if (DataCentre.BirdID_Env02 == 2)
            {
                for (int i = 0; i < DataCentre.UnlockDuckBird_Environment02.Length; i++)
                {
                    if (DataCentre.UnlockDuckBird_Environment02[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv02[1].startCenterIndex = currentInt - 1;
            }
            else if (DataCentre.BirdID_Env02 == 3)
            {
                for (int i = 0; i < DataCentre.UnlockEagleBird_Environment02.Length; i++)
                {
                    if (DataCentre.UnlockEagleBird_Environment02[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv02[2].startCenterIndex = currentInt - 1;
            }
            else if (DataCentre.BirdID_Env02 == 4)
            {
                for (int i = 0; i < DataCentre.UnlockPigeonBird_Environment02.Length; i++)
                {
                    if (DataCentre.UnlockPigeonBird_Environment02[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv02[3].startCenterIndex = currentInt - 1;

            }
            else if (DataCentre.BirdID_Env02 == 5)
            {
                for (int i = 0; i < DataCentre.UnlockSeagulBird_Environment02.Length; i++)
                {
                    if (DataCentre.UnlockSeagulBird_Environment02[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv02[4].startCenterIndex = currentInt - 1;

            }
            else if (DataCentre.BirdID_Env02 == 6)
            {
                for (int i = 0; i < DataCentre.UnlockOwlBird_Environment02.Length; i++)
                {
                    if (DataCentre.UnlockOwlBird_Environment02[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv02[5].startCenterIndex = currentInt - 1;

            }
            else if (DataCentre.BirdID_Env02 == 7)
            {
                for (int i = 0; i < DataCentre.UnlockSparrowBird_Environment02.Length; i++)
                {
                    if (DataCentre.UnlockSparrowBird_Environment02[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv02[6].startCenterIndex = currentInt - 1;

            }
        }
        else if (DataCentre.EnvID == 3)
        {
            // Environment 3 applies the same mapping to the Environment03 arrays and levelEnv03.
            if (DataCentre.BirdID_Env03 == 1)
            {
                for (int i = 0; i < DataCentre.UnlockCrowBird_Environment03.Length; i++)
                {
                    if (DataCentre.UnlockCrowBird_Environment03[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv03[0].startCenterIndex = currentInt - 1;
            }
            else if (DataCentre.BirdID_Env03 == 2)
            {
                for (int i = 0; i < DataCentre.UnlockDuckBird_Environment03.Length; i++)
                {
                    if (DataCentre.UnlockDuckBird_Environment03[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv03[1].startCenterIndex = currentInt - 1;
            }
            else if (DataCentre.BirdID_Env03 == 3)
            {
                for (int i = 0; i < DataCentre.UnlockEagleBird_Environment03.Length; i++)
                {
                    if (DataCentre.UnlockEagleBird_Environment03[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv03[2].startCenterIndex = currentInt - 1;
            }
            else if (DataCentre.BirdID_Env03 == 4)
            {
                for (int i = 0; i < DataCentre.UnlockPigeonBird_Environment03.Length; i++)
                {
                    if (DataCentre.UnlockPigeonBird_Environment03[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv03[3].startCenterIndex = currentInt - 1;

            }
            else if (DataCentre.BirdID_Env03 == 5)
            {
                for (int i = 0; i < DataCentre.UnlockSeagulBird_Environment03.Length; i++)
                {
                    if (DataCentre.UnlockSeagulBird_Environment03[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv03[4].startCenterIndex = currentInt - 1;

            }
            else if (DataCentre.BirdID_Env03 == 6)
            {
                for (int i = 0; i < DataCentre.UnlockOwlBird_Environment03.Length; i++)
                {
                    if (DataCentre.UnlockOwlBird_Environment03[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                levelEnv03[5].startCenterIndex = currentInt - 1;

            }
            else if (DataCentre.BirdID_Env03 == 7)
            {
                for (int i = 0; i < DataCentre.UnlockSparrowBird_Environment03.Length; i++)
                {
                    if (DataCentre.UnlockSparrowBird_Environment03[i] == true)
                    {
                        currentInt++;
                    }
                    else
                    {

                    }
                }
                // Sparrow in environment 3 writes to element 6, the last index this method uses in
                // any levelEnv array.
                levelEnv03[6].startCenterIndex = currentInt - 1;

            }
        }

    }





}
