/*
 * Turns rewarded-ad views into a 5000-coin payout. WatchAdFor5000 raises
 * DataCentre.AdsIncrement5000 after each finished ad. Each LateUpdate, once the counter reaches 5,
 * adds 5000 coins, zeroes the counter, saves and shows the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeCash2 : MonoBehaviour
{
    public int ab, ad;
    public Text AdsText;
    public int is5000;
    public GameObject FreeCashPopup;
    public Text FreeCashText;

    void OnEnable()
    {

    }
    void LateUpdate()
    {
        if (DataCentre.AdsIncrement5000 >= 5)
        {
            // While ad is 1 no further grant happens; ResetAD, invoked 5 seconds later, reopens
            // it.
            if (ad == 0)
            {
                
                ad = 1;
                DataCentre.AdsIncrement5000 = 0;
                DataCentre.Coins += 5000;
                DataCentre.Save();
                DataCentre.AdsIncrement5000 = 0;
                FreeCashText.text = "5000";
                FreeCashPopup.SetActive(true);
                DataCentre.Save();
                Invoke("ResetAD", 5);
              
            }

        }
        AdsText.text = DataCentre.AdsIncrement5000.ToString();
    }
    //Button for Rewarded Ads
    public void WatchAdFor5000()
    {
        AdManager._Instance.ShowUnityRewardedvideo(() =>
        {
            DataCentre.AdsIncrement5000++;
            DataCentre.Save();
        });
    }
    private void ResetAD()
    {
        ad = 0;
    }
}
