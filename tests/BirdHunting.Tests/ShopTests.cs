/*
 * Tests the weapon shop controller. It covers tab switching and the model, lock, price and buy
 * button shown for the highlighted item. It also covers the buy popups that ask before paying, the
 * not-enough-coins path, equip flags and the stored tab. Model visibility is checked right after
 * an item call. Lock, price and buttons are checked after Host.Frame, since they follow DataCentre
 * on the frame. Purchases and equips are checked after a reload to prove they were saved.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// The buy button arrays match each tab's item count, and their indices line up with
    /// DataCentre's unlock and price arrays.
    /// </summary>
    private static WeaponSelectionController Shop()
    {
        return Build<WeaponSelectionController>(s =>
        {
            s.buyPrimaryButtons = Objs(4);
            s.buySecondaryButtons = Objs(2);
            s.buyGrenadeButtons = Objs(2);
        });
    }

    private static string Price(WeaponSelectionController shop)
    {
        return shop.priceLabel.GetComponent<Text>().text;
    }

    [Fact]
    public void ShopOpensOnThePistolAndTabsSwitchPanelsAndButtons()
    {
        DataCentre.Coins = 1234;
        DataCentre.totalGrenades = 15;
        WeaponSelectionController shop = Shop();
        Host.Frame();
        // The shop opens on the secondary tab with the pistol. The open tab shows its unpressed
        // image and the other tab its pressed one. The pistol starts unlocked, so there is no lock
        // and the play button shows.
        Assert.True(shop.secondaryPanel.activeSelf && shop.secondaryUnpressed.activeSelf && shop.primaryPressed.activeSelf);
        Assert.False(shop.primaryPanel.activeSelf || shop.secondaryPressed.activeSelf);
        Assert.True(shop.pistol.activeSelf && shop.playButton.activeSelf);
        Assert.False(shop._lock.activeSelf);
        Assert.Equal("1234", shop.totalCoins.GetComponent<Text>().text);
        Assert.Equal("15", shop.totalGrenadeText.text);

        // Highlighting M4 shows primary buy button 2, so M4 is primary index 2, locked at 25000.
        shop.PrimarySelection();
        shop.M4();
        Host.Frame();
        Assert.True(shop.primaryPanel.activeSelf && shop.primaryUnpressed.activeSelf && shop.secondaryPressed.activeSelf);
        Assert.True(shop.M4_Gun.activeSelf && shop._lock.activeSelf && shop.buyPrimaryButtons[2].activeSelf);
        Assert.Equal("25000", Price(shop));

        // Grenade packs show no lock and keep the play button. Only the highlighted pack's buy
        // button shows, here button 1 for Grenade2, along with the grenade total.
        shop.GrenadeSelection();
        shop.Grenade2();
        Host.Frame();
        Assert.True(shop.grenadePanel.activeSelf && shop.grenadeUnpressed.activeSelf && shop.Grenade_Packof10.activeSelf);
        Assert.True(shop.TotalGrenadesObject.activeSelf && shop.buyGrenadeButtons[1].activeSelf && shop.playButton.activeSelf);
        Assert.False(shop._lock.activeSelf || shop.buyGrenadeButtons[0].activeSelf);
    }

    [Fact]
    public void EachItemButtonShowsOnlyItsModel()
    {
        WeaponSelectionController shop = Shop();
        // Items and models are paired by index. After each call exactly one model is active, the
        // matching one, with no frame needed.
        Action[] items = { shop.Pistol, shop.SMG, shop.AK47, shop.M4, shop.Shotgun, shop.Sniper, shop.Grenade1, shop.Grenade2 };
        GameObject[] models = { shop.pistol, shop.SMG_Gun, shop.AK47_Gun, shop.M4_Gun, shop.Shot_Gun, shop.Sniper_Gun, shop.Grenade_Packof5, shop.Grenade_Packof10 };
        for (int i = 0; i < items.Length; i++)
        {
            items[i]();
            Assert.Equal(new[] { i }, Array.FindAll(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, m => models[m].activeSelf));
        }
    }

    // Every primary gun, then both secondary ones, locked and unlocked.
    [Fact]
    public void LockPriceAndBuyButtonFollowTheHighlightedItemsUnlock()
    {
        WeaponSelectionController shop = Shop();
        shop.PrimarySelection();
        // Each primary index is highlighted through PrimarySelectionState. While locked, the lock,
        // its PrimaryWeaponPrice and only its buy button show, and play is hidden. Once
        // UnlockPrimaryWeapon[i] is 1, all of these go and play returns.
        for (int i = 0; i < 4; i++)
        {
            DataCentre.PrimarySelectionState = i;
            Host.Frame();
            Assert.True(shop._lock.activeSelf && shop.priceLabel.activeSelf && shop.WeaponPriceObject.activeSelf);
            Assert.False(shop.playButton.activeSelf);
            Assert.Equal(DataCentre.PrimaryWeaponPrice[i].ToString(), Price(shop));
            Assert.Equal(new[] { i }, Array.FindAll(new[] { 0, 1, 2, 3 }, b => shop.buyPrimaryButtons[b].activeSelf));
            DataCentre.UnlockPrimaryWeapon[i] = 1;
            Host.Frame();
            Assert.False(shop._lock.activeSelf || shop.priceLabel.activeSelf || shop.buyPrimaryButtons[i].activeSelf);
            Assert.True(shop.playButton.activeSelf);
        }

        shop.SecondarySelection();
        // Shotgun is secondary index 1, priced at 30000.
        shop.Shotgun();
        Host.Frame();
        Assert.True(shop._lock.activeSelf && shop.buySecondaryButtons[1].activeSelf);
        Assert.Equal("30000", Price(shop));
        DataCentre.UnlockedSecondaryWeapon[1] = 1;
        Host.Frame();
        Assert.False(shop._lock.activeSelf || shop.priceLabel.activeSelf);
        // Clearing entry 0 relocks the pistol, which then shows price 0.
        DataCentre.UnlockedSecondaryWeapon[0] = 0;
        shop.Pistol();
        Host.Frame();
        Assert.True(shop._lock.activeSelf && shop.buySecondaryButtons[0].activeSelf && shop.priceLabel.activeSelf);
        Assert.False(shop.playButton.activeSelf);
        Assert.Equal("0", Price(shop));
        // With the shotgun unlocked, neither secondary buy button shows.
        shop.Shotgun();
        Host.Frame();
        Assert.False(shop.buySecondaryButtons[0].activeSelf || shop.buySecondaryButtons[1].activeSelf);
    }

    // What is bought is still there after a restart.
    [Fact]
    public void BuyingAsksFirstThenPaysUnlocksAndSaves()
    {
        // Traced prices: primary 1 takes 10000 (60000 to 50000), secondary 1 takes 30000 (to
        // 20000), and the two grenade packs take 15000 together (to 5000) while adding 15
        // grenades.
        DataCentre.Coins = 60000;
        WeaponSelectionController shop = Shop();
        // Buying only opens the popup, and No closes it without paying. Yes pays, unlocks and
        // hides that buy button.
        shop.BuyPrimaryGun(1);
        Assert.True(shop.BuyPopUp_PrimaryWeapons.activeSelf);
        shop.NoPrimaryWeapon();
        Assert.False(shop.BuyPopUp_PrimaryWeapons.activeSelf);
        shop.BuyPrimaryGun(1);
        shop.YesPrimaryWeapon();
        Assert.False(shop.BuyPopUp_PrimaryWeapons.activeSelf || shop.buyPrimaryButtons[1].activeSelf);
        Assert.Equal(50000, DataCentre.Coins);

        shop.BuySecondaryGun(1);
        shop.NoSecondaryWeapon();
        Assert.False(shop.BuyPopUp_SecondaryWeapons.activeSelf);
        shop.BuySecondaryGun(1);
        shop.YesSecondaryWeapon();
        Assert.Equal(20000, DataCentre.Coins);

        shop.BuyGrenadeWeapon(0);
        shop.NoGrenadeWeapon();
        Assert.False(shop.BuyPopUp_GrenadeWeapon.activeSelf);
        shop.BuyGrenadeWeapon(0);
        shop.YesGrenadeWeapon();
        shop.BuyGrenadeWeapon(1);
        shop.YesGrenadeWeapon();
        Assert.Equal(5000, DataCentre.Coins);

        shop.BuyCoins();
        Assert.True(shop.BuyCoinsWindow.activeSelf);
        shop.CloseBuyCoins();
        Assert.False(shop.BuyCoinsWindow.activeSelf);

        // After the restart and reload, the values below come from what was saved.
        Host.Reset(dataPath);
        Restart();
        DataCentre.Load();
        Assert.Equal(5000, DataCentre.Coins);
        Assert.Equal(15, DataCentre.totalGrenades);
        Assert.Equal(1, DataCentre.UnlockPrimaryWeapon[1]);
        Assert.Equal(1, DataCentre.UnlockedSecondaryWeapon[1]);
    }

    [Fact]
    public void TooFewCoinsOpenTheNotEnoughPopupAndBuyNothing()
    {
        DataCentre.Coins = 100;
        WeaponSelectionController shop = Shop();
        // The popup is hidden first, so its showing after Yes comes from the failed buy.
        shop.notEnoughCoinspopup.SetActive(false);
        shop.BuyPrimaryGun(0);
        shop.YesPrimaryWeapon();
        Assert.True(shop.notEnoughCoinspopup.activeSelf);
        shop.OkayDontHaveEnoughCoins();
        Assert.False(shop.notEnoughCoinspopup.activeSelf);
        shop.BuySecondaryGun(1);
        shop.YesSecondaryWeapon();
        Assert.True(shop.notEnoughCoinspopup.activeSelf);
        shop.OkayDontHaveEnoughCoins();
        shop.BuyGrenadeWeapon(0);
        shop.YesGrenadeWeapon();
        Assert.True(shop.notEnoughCoinspopup.activeSelf);
        Assert.Equal(100, DataCentre.Coins);
        // With coins still at 100 and this sum at 0, none of the three buys went through.
        Assert.Equal(0, DataCentre.UnlockPrimaryWeapon[0] + DataCentre.UnlockedSecondaryWeapon[1] + DataCentre.totalGrenades);
    }

    // Each weapon, flags saved as set.
    [Fact]
    public void EquippingFlagsOneWeaponOfItsKindAndSaves()
    {
        WeaponSelectionController shop = Shop();
        Action[] equip = { shop.Equip_SMG, shop.Equip_AK47, shop.Equip_M4, shop.Equip_Sniper, shop.Equip_Pistol, shop.Equip_Shotgun };
        Action[] unequip = { shop.UnEquip_SMG, shop.UnEquip_AK47, shop.UnEquip_M4, shop.UnEquip_Sniper, shop.Unequip_Pistol, shop.Unequip_Shotgun };
        for (int i = 0; i < 6; i++)
        {
            // Indices 0 to 3 are primary guns. Indices 4 and 5 are the pistol and shotgun, held in
            // SecondaryEquiped at 0 and 1.
            int[] flags = i < 4 ? DataCentre.PrimaryEquiped : DataCentre.SecondaryEquiped;
            int index = i < 4 ? i : i - 4;
            // All flags start at 1 with the target at 0. After equipping, filling with 7 wipes
            // memory, so Load must restore the saved state, where only the target is 1. Equipping
            // therefore sets its own flag and clears the rest of its kind.
            Array.Fill(flags, 1);
            flags[index] = 0;
            equip[i]();
            Array.Fill(flags, 7);
            DataCentre.Load();
            for (int k = 0; k < flags.Length; k++)
            {
                Assert.Equal(k == index ? 1 : 0, flags[k]);
            }
            // Unequipping is checked in memory only, not after a reload.
            unequip[i]();
            Assert.Equal(0, flags[index]);
        }
    }

    // The tab number is what is stored.
    [Fact]
    public void PlayStoresTheOpenTab()
    {
        WeaponSelectionController shop = Shop();
        shop.GrenadeSelection();
        shop.PlayButtonFunction();
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentWeapon"));
    }
}
