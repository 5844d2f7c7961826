using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows Unity Ads for every screen. It lives in the first scene and is kept across scene loads,
/// so _Instance stays set for the menus that call it.
/// </summary>
public class AdManager : MonoBehaviour
{
    public static AdManager _Instance;

    void Awake()
    {
        _Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void ShowUnityAds()
    {
        Advertisement.Show();
    }

    public void ShowInterstitial()
    {
        ShowUnityAds();
    }

    /// <summary>
    /// The reward, when the caller hands one in, runs only for a video watched to the end.
    /// </summary>
    public void ShowUnityRewardedvideo(Action reward = null)
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = result =>
        {
            if (result == ShowResult.Finished && reward != null)
            {
                reward();
            }
        };
        Advertisement.Show("rewardedVideo", options);
    }
}
