/*
 * Runs the main menu. On enable it reloads saved progress, centres the environment view on the
 * last unlocked environment and fills the cash and score labels. Its button handlers set the
 * chosen environment, open store pages, load a level, or show and answer the quit prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuController : IMenuController
{
    public EnhanceScrollViewHorizontal Environments;


    public Text TotalCashText;
    public Text TotalScoreText;

    public GameObject ExitPopUp;
    public int currentInt;



    void OnEnable()
    {
        currentInt = 0;
        Time.timeScale = 1f;
        // Load runs on every enable, so values changed in memory but never saved are replaced by
        // the stored ones whenever this menu reappears.
        DataCentre.Load();

        for (int i = 0; i < DataCentre.UnlockEnvironment.Length; i++)
        {
            if (DataCentre.UnlockEnvironment[i] == true)
            {
                currentInt++;
            }
            else
            {

            }
        }

        // Example: UnlockEnvironment {true,true,false} counts 2, so the view starts centred on
        // index 1.
        Environments.startCenterIndex = currentInt-1;
        TotalCashText.text = DataCentre.Coins.ToString();
        TotalScoreText.text = (DataCentre.BirdHunted*10).ToString();

        setPreviousMenu(null);
        if (!DataCentre.noAds)
        {
        }
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void OnDisable()
    {

    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.desertbirdshunting");
    }
    public void NoAds()
    {
        
    }

    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    /// <summary>
    /// Stores levelNumber minus one, so button 1 becomes CurrentLevel 0; the same scene loads
    /// whatever the environment.
    /// </summary>
    public void LoadLevel(int levelNumber)
    {
        DataCentre.CurrentLevel = levelNumber - 1;
        Singleton<MenuManager>.Instance.LoadScene("MyGameScene");
    }

    public void QuitGameButton()
    {
        ExitPopUp.SetActive(true);
    }
    public void YesButton()
    {
        Application.Quit();
    }
    public void NoButton()
    {
        ExitPopUp.SetActive(false);
    }

    /// <summary>
    /// Each environment button stores its number in EnvID, which LevelSelectionController uses for
    /// the panel, the bird arrays and the scene name, and clears backButtonDisable so that screen
    /// shows the enabled back button.
    /// </summary>
    public void Environment01()
    {
        DataCentre.EnvID = 1;
        DataCentre.backButtonDisable = false;
    }
    public void Environment02()
    {
        DataCentre.EnvID = 2;
        DataCentre.backButtonDisable = false;
    }
    public void Environment03()
    {
        DataCentre.EnvID = 3;
        DataCentre.backButtonDisable = false;
    }

    public void ShowLeaderboard()
    {
    }
    public void ShowAhievements()
    {
    }
    public void RemoveAds()
    {
    }

    public void Restore()
    {
    }

    /// <summary>
    /// Like RateUs and More, these hand a fixed store address to Application.OpenURL.
    /// </summary>
    public void OpenDuckHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.duck.sniper.shooter.real.wild.adventure.hunting.games");
    }

    public void OpenBirdHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crow.hunting.forest.sniper.shooting.adventure.games");
    }

    public void OpenDinoBowHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bowmaster.dinosaur.hunter.wild.safari.hunting.free.games");
    }

    public void OpenDinoDesertHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dinosaur.shooter.free.desert.dino.hunter.shooting");
    }
}
