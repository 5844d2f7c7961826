/*
 * Shows an interstitial ad and keeps the screen awake when the level-failed panel opens. It
 * refreshes the coin and score labels every frame, and lets the player go home or reload the
 * current environment's gameplay scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailController : IMenuController
{
    public Text TotalCoinsText;
	public Text TotalScoreText;
    private void OnEnable()
    {
        AdManager._Instance.ShowInterstitial();

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    private void OnDisable()
    {

    }
    void Start()
    {

    }
    public void Home()
    {
        Singleton<MenuManager>.Instance.LoadScene("MainMenu");
    }
    /// <summary>
    /// EnvID 1 to 3 maps to build index 1 to 3; any other value loads nothing.
    /// </summary>
    public void Restart()
    {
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
        TotalScoreText.text = (DataCentre.BirdHunted * 10).ToString();
    }
}
