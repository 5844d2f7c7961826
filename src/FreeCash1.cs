/*
 * Turns rewarded-ad views into a 2000-coin payout. WatchAdFor2000 raises the shared
 * DataCentre.AdsIncrement2000 counter after each finished ad. Each LateUpdate, once the counter
 * reaches 3, adds 2000 coins, zeroes the counter, saves and opens the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeCash1 : MonoBehaviour
{
    public int ab;
    public int ad;
    public Text AdsText;
    public GameObject FreeCashPopup;
    public Text FreeCashText;


    void OnEnable()
    {

    }

    void LateUpdate()
    {
        if (DataCentre.AdsIncrement2000 >= 3)
        {
            Debug.Log("jnjnjnjnnj");
            // The ad flag blocks a second grant until ResetAD clears it 5 seconds later.
            if (ad == 0)
            {
                ad = 1;
                DataCentre.AdsIncrement2000 = 0;
                DataCentre.Coins += 2000;
                DataCentre.Save();
                DataCentre.AdsIncrement2000 = 0;
                FreeCashText.text = "2000";
                FreeCashPopup.SetActive(true);
                DataCentre.Save();
                Invoke("ResetAD", 5);
              
              
            }

        }
        AdsText.text = DataCentre.AdsIncrement2000.ToString();
    }

    //Button for Reward Ads
    public void WatchAdFor2000()
    {
        AdManager._Instance.ShowUnityRewardedvideo(() =>
        {
            DataCentre.AdsIncrement2000++;
            DataCentre.Save();
        });
    }
    private void ResetAD()
    {
        ad = 0;
    }
}
