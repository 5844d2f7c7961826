/*
 * Turns rewarded-ad views into a 15000-coin payout. WatchAdFor15000 raises
 * DataCentre.AdsIncrement15000 after each finished ad. Each Update, once the counter reaches 10,
 * adds 15000 coins, zeroes the counter, saves and shows the popup.
 */
using UnityEngine;
using UnityEngine.UI;
public class FreeCash3 : MonoBehaviour
{
    public int ab, ad;
    public Text AdsText;
    public int is15000;
    public GameObject FreeCashPopup;
    public Text FreeCashText;
    void OnEnable()
    {

    }

    void Update()
    {
        if (DataCentre.AdsIncrement15000 >= 10)
        {
            // While ad is 1 no further grant happens; ResetAD, invoked 5 seconds later, reopens
            // it.
            if (ad == 0)
            {
                
                ad = 1;
                DataCentre.AdsIncrement15000 = 0;
                DataCentre.Coins += 15000;
                DataCentre.Save();
                DataCentre.AdsIncrement15000 = 0;
                FreeCashText.text = "15000";

                FreeCashPopup.SetActive(true);
                DataCentre.Save();
                Invoke("ResetAD", 5);
             

            }

        }
        AdsText.text = DataCentre.AdsIncrement15000.ToString();
    }
    //Button for Rewarded Ads
    public void WatchAdFor15000()
    {
        AdManager._Instance.ShowUnityRewardedvideo(() =>
        {
            DataCentre.AdsIncrement15000++;
            DataCentre.Save();
        });
    }
    private void ResetAD()
    {
        ad = 0;
    }
}
