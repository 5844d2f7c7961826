/*
 * Controls the pause menu. Enabling it shows an ad and freezes game time. Resume, Home and Restart
 * set time back to normal before they act, and Update keeps the coin and score labels current.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseMenuController : IMenuController
{
    public Text TotalCoinsText;
    public Text TotalScoreText;

    private void OnEnable()
    {
        AdManager._Instance.ShowUnityAds();

        Time.timeScale = 0f;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

    }

    private void OnDisable()
    {
       
    }

    public void Pause()
    {
    }

    public void Resume()
    {
        
        Time.timeScale = 1f;
        // Time scale is restored first because Invoke's delay counts scaled time and would never
        // elapse at 0.
        Invoke("ResumeWait", 0.2f);


    }

    public void Home()
    {
        // timeScale carries over across scene loads, so it is reset before leaving; otherwise the
        // menu would start frozen.
        Time.timeScale = 1f;
        Singleton<MenuManager>.Instance.LoadScene("MainMenu");

    }
    public void Restart()
    {
        Time.timeScale = 1f;
        // Environment IDs 1, 2 and 3 map to build indices 1, 2 and 3; any other ID reloads
        // nothing.
        if (DataCentre.EnvID == 1)
        {
            Singleton<MenuManager>.Instance.LoadScene(1);
        }
        else if (DataCentre.EnvID == 2)
        {
            Singleton<MenuManager>.Instance.LoadScene(2);
        }
        else if (DataCentre.EnvID == 3)
        {
            Singleton<MenuManager>.Instance.LoadScene(3);
        }
        

    }
    public override void Update()
    {
        TotalCoinsText.text = DataCentre.Coins.ToString();
        // Score is ten points per bird, so 7 birds hunted shows 70.
        TotalScoreText.text = (DataCentre.BirdHunted*10).ToString();
    }

    void ResumeWait()
    {
    }
}
