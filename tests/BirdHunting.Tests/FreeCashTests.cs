/*
 * Exercises the four free-cash scripts and the totals panel by calling their button methods
 * directly and stepping Host frames. Each script keeps its own watched-ad count. A frame after
 * that count reaches its threshold adds the payout to DataCentre.Coins, opens the script's popup
 * showing the amount, and zeroes the count.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FreeCashTests : GameTest
{
    // 3, 5, 10 and 20 watched videos pay 2000, 5000, 15000 and 50000.
    [Fact]
    public void WatchedVideosPayOnceTheirCountIsReached()
    {
        FreeCash1 cash1 = Build<FreeCash1>();
        FreeCash2 cash2 = Build<FreeCash2>();
        FreeCash3 cash3 = Build<FreeCash3>();
        FreeCash4 cash4 = Build<FreeCash4>();
        Action[] buttons = { cash1.WatchAdFor2000, cash2.WatchAdFor5000, cash3.WatchAdFor15000, cash4.WatchAdFor50000 };
        GameObject[] popups = { cash1.FreeCashPopup, cash2.FreeCashPopup, cash3.FreeCashPopup, cash4.FreeCashPopup };
        Text[] counters = { cash1.AdsText, cash2.AdsText, cash3.AdsText, cash4.AdsText };
        Text[] paid = { cash1.FreeCashText, cash2.FreeCashText, cash3.FreeCashText, cash4.FreeCashText };
        int[] needed = { 3, 5, 10, 20 };
        int[] pay = { 2000, 5000, 15000, 50000 };
        int coins = DataCentre.Coins;
        for (int i = 0; i < 4; i++)
        {
            // The popup is hidden first, so activeSelf being true later shows that the payout
            // itself opened it.
            popups[i].SetActive(false);
            // These presses stop one short of the threshold, for example two presses for the 2000
            // payout, so nothing is paid yet.
            for (int n = 1; n < needed[i]; n++)
            {
                buttons[i]();
            }
            Host.Frame();
            Assert.Equal((needed[i] - 1).ToString(), counters[i].text);
            Assert.Equal(coins, DataCentre.Coins);
            buttons[i]();
            Host.Frame();
            coins += pay[i];
            Assert.Equal(coins, DataCentre.Coins);
            Assert.True(popups[i].activeSelf);
            Assert.Equal(pay[i].ToString(), paid[i].text);
            Assert.Equal("0", counters[i].text);
        }
        // Every press shows one ad: 3 + 5 + 10 + 20 = 38.
        Assert.Equal(38, UnityEngine.Advertisements.Advertisement.shown.Count);
        // Restart puts DataCentre back to its initial values, so matching coins after Load means
        // the payouts reached the file.
        Restart();
        DataCentre.Load();
        Assert.Equal(coins, DataCentre.Coins);
    }

    [Fact]
    public void APayoutDoesNotRepeatForFiveSeconds()
    {
        Build<FreeCash1>();
        DataCentre.AdsIncrement2000 = 3;
        Host.Frame();
        // The counter is back at its threshold right after a payout. Starting from 1000 coins, the
        // first frame made 3000, and the second 2000 is paid only between 4.9 and 5.1 seconds
        // later, giving 5000.
        DataCentre.AdsIncrement2000 = 3;
        Host.Run(4.9f);
        Assert.Equal(3000, DataCentre.Coins);
        Host.Run(0.2f);
        Assert.Equal(5000, DataCentre.Coins);
    }

    [Fact]
    public void FreeCashPanelShowsTotalsAndClosesItsPopup()
    {
        // Three hunted birds show as a total score of 30, next to the starting 1000 coins.
        DataCentre.BirdHunted = 3;
        FreeCashScript panel = Build<FreeCashScript>();
        Host.Frame();
        Assert.Equal("1000", panel.TotalCoinsText.text);
        Assert.Equal("30", panel.TotalScoreText.text);
        panel.CloseFreeCashPopup();
        Assert.False(panel.FreeCashPopup.activeSelf);
    }
}
