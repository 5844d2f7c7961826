/*
 * Checks the gun shop screen (WeaponSelection) and the starting ammo set by weaponselector. Each
 * test first sets saved PlayerPrefs values or DataCentre.Coins, because the screen reads them when
 * it is built or enabled. It then presses button methods and reads the results back from
 * GameObject active states, prefs and coins. Levels are read off the display by counting lit pips
 * with Lit. Most assertions about the shown window come after Host.Frame, so the per-frame refresh
 * has run before they check.
 */
using System;
using UnityEngine;
using Xunit;

public class GunTests : GameTest
{
    /// <summary>
    /// Builds a shop with four gun windows and six hidden pips each for bullets and damage. A
    /// FreeCashScript menu is the panel that the purchase popup falls back to. Because the pips
    /// start hidden, any lit pip was switched on by the screen itself.
    /// </summary>
    private static WeaponSelection Guns()
    {
        return Build<WeaponSelection>(g =>
        {
            g.gunWindows = Objs(4);
            g.PurchasedBullets = Objs(6, false);
            g.PurchasedDamage = Objs(6, false);
            g.freecashPanelAds = Menu<FreeCashScript>();
        });
    }

    /// <summary>
    /// Counts the active objects in the array. For pips this is the saved level plus one. For
    /// example, a bullet level of 2 lights three pips.
    /// </summary>
    private static int Lit(GameObject[] pips)
    {
        return Array.FindAll(pips, p => p.activeSelf).Length;
    }

    [Fact]
    public void GunScreenShowsTheSavedLevelsOneGunAtATimeAndWrapsAround()
    {
        // Gun 1 has saved levels, gun 3 is marked purchased, and guns 2 and 4 have no purchase
        // flag.
        PlayerPrefs.SetInt("Gun1Bullet", 2);
        PlayerPrefs.SetInt("Gun1Damage", 1);
        PlayerPrefs.SetInt("GunPurchased3", 1);
        WeaponSelection guns = Guns();
        Host.Frame();
        Assert.Equal(3, Lit(guns.PurchasedBullets));
        Assert.Equal(2, Lit(guns.PurchasedDamage));
        Assert.Equal(1, Lit(guns.gunWindows));
        Assert.True(guns.gunWindows[0].activeSelf && guns.playButton.activeSelf);
        // Gun 1 needs no purchase, so Play is shown and no buy button is.
        Assert.False(guns.buy2.activeSelf);

        guns.NextWeapon();
        Host.Frame();
        // NextWeapon also stores the shown index in the GunWindowInt pref.
        Assert.Equal(1, PlayerPrefs.GetInt("GunWindowInt"));
        // Gun 2 has no saved bullet level, so it shows level 0 as one pip.
        Assert.Equal(1, Lit(guns.PurchasedBullets));
        Assert.True(guns.gunWindows[1].activeSelf && guns.buy2.activeSelf && guns.gunLockedControl.activeSelf);
        Assert.False(guns.playButton.activeSelf);

        // Stepping back twice from index 1 goes to 0 and then wraps to 3, the last gun.
        guns.PrivousWeapon();
        guns.PrivousWeapon();
        Host.Frame();
        Assert.Equal(3, guns.gunWindowInt);
        Assert.True(guns.gunWindows[3].activeSelf && guns.buy4.activeSelf);
        // Gun 3 was marked purchased, so it shows Play with no buy button and no lock.
        guns.PrivousWeapon();
        Host.Frame();
        Assert.True(guns.playButton.activeSelf);
        Assert.False(guns.buy3.activeSelf || guns.gunLockedControl.activeSelf);
        // Going forward from 2 reaches 3 and then wraps to 0.
        guns.NextWeapon();
        guns.NextWeapon();
        Assert.Equal(0, guns.gunWindowInt);
    }

    [Fact]
    public void GunsArePaidAtTheirPricesOrLeadToTheFreeCashPanel()
    {
        // The 75000 coins cover guns 2, 3 and 4 together, leaving exactly zero.
        DataCentre.Coins = 75000;
        WeaponSelection guns = Guns();
        // The popup starts hidden, so the check below proves that paid purchases never open it.
        guns.popUp.SetActive(false);
        guns.BuyGun2();
        guns.BuyGun3();
        guns.BuyGun4();
        Assert.Equal(0, DataCentre.Coins);
        Assert.Equal(3, PlayerPrefs.GetInt("GunPurchased2") + PlayerPrefs.GetInt("GunPurchased3") + PlayerPrefs.GetInt("GunPurchased4"));
        Assert.False(guns.popUp.activeSelf);
        // With no coins left, the purchase opens the popup instead of paying.
        guns.BuyGun2();
        Assert.True(guns.popUp.activeSelf);
        guns.OkayForPopupClose();
        Assert.False(guns.popUp.activeSelf || guns.gameObject.activeSelf);
        Assert.True(guns.freecashPanelAds.gameObject.activeSelf);
    }

    // Every upgrade button once.
    [Fact]
    public void EachUpgradeRaisesItsLevelForFourHundredNinetyCoins()
    {
        DataCentre.Coins = 4000;
        WeaponSelection guns = Guns();
        // Bullet upgrades for guns 1–4 come first, then damage upgrades. Index i maps to gun i % 4
        // + 1, for example i = 5 gives Gun2Damage.
        Action[] upgrades = { guns.Gun1BulletUpgrade, guns.Gun2BulletUpgrade, guns.Gun3BulletUpgrade, guns.Gun4BulletUpgrade, guns.Gun1DamageUpgrade, guns.Gun2DamageUpgrade, guns.Gun3DamageUpgrade, guns.Gun4DamageUpgrade };
        for (int i = 0; i < 8; i++)
        {
            upgrades[i]();
            Assert.Equal(1, PlayerPrefs.GetInt("Gun" + (i % 4 + 1) + (i < 4 ? "Bullet" : "Damage")));
            // Each upgrade takes 490 coins. After all eight, 4000 - 8 × 490 leaves 80.
            Assert.Equal(4000 - 490 * (i + 1), DataCentre.Coins);
        }
        // Gun 1 is the window shown, and its bullet and damage levels are both 1, so two pips are
        // lit in each row.
        Assert.Equal(2, Lit(guns.PurchasedBullets));
        Assert.Equal(2, Lit(guns.PurchasedDamage));
    }

    // The cap hides the button, again on every opening; 490 coins are not enough.
    [Fact]
    public void UpgradesStopAtLevelFiveAndNeedMoreThanTheirPrice()
    {
        PlayerPrefs.SetInt("Gun3Damage", 4);
        DataCentre.Coins = 1000;
        WeaponSelection guns = Guns();
        guns.Gun3DamageUpgrade();
        Assert.Equal(5, PlayerPrefs.GetInt("Gun3Damage"));
        Assert.False(guns.Gun3DamageUpgradeButton.activeSelf);
        guns.Gun3DamageUpgradeButton.SetActive(true);
        // Disabling and re-enabling runs the screen's enable logic again. The button must be
        // hidden once more even though the test forced it on.
        guns.gameObject.SetActive(false);
        guns.gameObject.SetActive(true);
        Assert.False(guns.Gun3DamageUpgradeButton.activeSelf);

        // Holding exactly the 490 price is refused, so neither the level nor the coins change.
        DataCentre.Coins = 490;
        guns.Gun2BulletUpgrade();
        Assert.Equal(0, PlayerPrefs.GetInt("Gun2Bullet"));
        Assert.Equal(490, DataCentre.Coins);
    }

    [Fact]
    public void PlayStoresTheShownGunAndBackLoadsTheLevelSelection()
    {
        WeaponSelection guns = Guns();
        // Two steps forward show index 2, which Play saves as CurrentWeapon.
        guns.NextWeapon();
        guns.NextWeapon();
        guns.Play();
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentWeapon"));
        guns.Back();
        AssertLoads("LevelSelection");
        // The level selection scene is expected at build index 7.
        Assert.Equal(7, Application.loadedLevel);
    }

    // Every weapon at every bullet level.
    [Fact]
    public void StartingAmmoIsTheEquippedWeaponsRoundsForItsBulletLevel()
    {
        // Rounds for bullet levels 0 to 5. The same table holds for all four weapons.
        int[] rounds = { 3, 5, 8, 10, 12, 15 };
        for (int weapon = 0; weapon < 4; weapon++)
        {
            for (int level = 0; level < 6; level++)
            {
                PlayerPrefs.SetInt("CurrentWeapon", weapon);
                PlayerPrefs.SetInt("Gun" + (weapon + 1) + "Bullet", level);
                // Slot 0 is a sniper and slots 1–3 are genericShooter objects, which is why the
                // ammo check picks its component by weapon index.
                weaponselector selector = Build<weaponselector>(w =>
                {
                    w.gameObject.AddComponent<ManageBullets>();
                    w.Weapons = new[] { Add<sniper>().gameObject, Add<genericShooter>().gameObject, Add<genericShooter>().gameObject, Add<genericShooter>().gameObject };
                });
                Host.Frame();
                GameObject gun = selector.Weapons[weapon];
                Assert.Equal(rounds[level], weapon == 0 ? gun.GetComponent<sniper>().currentammo : gun.GetComponent<genericShooter>().currentammo);
                // Only the equipped weapon is left active.
                Assert.Equal(1, Lit(selector.Weapons));
                Assert.True(gun.activeSelf);
            }
        }
    }
}
