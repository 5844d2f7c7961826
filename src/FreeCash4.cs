/*
 * Turns rewarded-ad views into a 50000-coin payout. WatchAdFor50000 raises
 * DataCentre.AdsIncrement50000 after each finished ad. Each Update, once the counter reaches 20,
 * adds 50000 coins, zeroes the counter, saves and shows the popup.
 */
using UnityEngine;
using UnityEngine.UI;
public class FreeCash4 : MonoBehaviour
{
    public int ab, ad;
    public Text AdsText;
    public int is50000;
    public GameObject FreeCashPopup;
    public Text FreeCashText;
    void OnEnable()
    {

    }

    void Update()
    {
        if (DataCentre.AdsIncrement50000 >= 20)
        {
            // While ad is 1 no further grant happens; ResetAD, invoked 5 seconds later, reopens
            // it.
            if (ad == 0)
            {
                ad = 1;
                DataCentre.AdsIncrement50000 = 0;
                DataCentre.Coins += 50000;
                DataCentre.Save();
                DataCentre.AdsIncrement50000 = 0;
                FreeCashText.text = "50000";
                FreeCashPopup.SetActive(true);
                DataCentre.Save();
                Invoke("ResetAD", 5);
                
            }

        }
        AdsText.text = DataCentre.AdsIncrement50000.ToString();
    }
    //Button for Rewarded Ads
    public void WatchAdFor50000()
    {
        AdManager._Instance.ShowUnityRewardedvideo(() =>
        {
            DataCentre.AdsIncrement50000++;
            DataCentre.Save();
        });
    }
    private void ResetAD()
    {
        ad = 0;
    }
}
