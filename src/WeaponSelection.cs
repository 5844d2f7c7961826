/*
 * Runs a selection screen for four guns. The shown gun's index lives in gunWindowInt and is saved
 * under the GunWindowInt PlayerPrefs key. OnEnable and Start reload the saved levels and refresh
 * the indicators. Update then, every frame, shows only the current gun's window, writes the coin
 * and score text, and toggles the lock, buy and play controls from the GunPurchased keys.
 * Purchases and upgrades spend DataCentre.Coins, call DataCentre.Save, and raise PlayerPrefs
 * counters that ManageBulletsAndDamage and ManagingUpgradeButton read back. Switching guns must
 * clear the indicators with SetAllDisabled before redrawing, because the redraw only turns objects
 * on.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponSelection : IMenuController {


/// <summary>
/// Index of the displayed gun, 0 to 3; the window and purchase logic handle only these four values.
/// </summary>
public int gunWindowInt= 0;


/// <summary>
/// Needs four entries, indexed 0 to 3 by gunWindowInt.
/// </summary>
public GameObject[] gunWindows;
/// <summary>
/// Level indicators shared by all guns; each array needs at least the highest stored level plus one
/// entries, since level n lights entries 0 through n.
/// </summary>
public GameObject[] PurchasedBullets;
public GameObject[] PurchasedDamage;

 /// <summary>
 /// Filled from PlayerPrefs on load; the upgrade methods read and write PlayerPrefs directly, not
 /// these fields.
 /// </summary>
 public int Gun1Bullet = 0;
public int Gun2Bullet = 0;
public int Gun3Bullet = 0;
public int Gun4Bullet = 0;


public  int Gun1Damage = 0;
public int Gun2Damage = 0;
public  int Gun3Damage = 0;
public int Gun4Damage = 0;

public GameObject Gun1BulletUpgradeButton;
public GameObject Gun2BulletUpgradeButton;
public GameObject Gun3BulletUpgradeButton;
public GameObject Gun4BulletUpgradeButton;

public GameObject Gun1DamageUpgradeButton;
public GameObject Gun2DamageUpgradeButton;
public GameObject Gun3DamageUpgradeButton;
public GameObject Gun4DamageUpgradeButton;

public GameObject gunLockedControl;


public GameObject buy2;
public GameObject buy3;
public GameObject buy4;
public GameObject playButton;

public Text TotalCoinsText;
public Text TotalScoreText;

public GameObject popUp;

/// <summary>
/// Passed to SwitchNextMenu when the low-coin popup is closed.
/// </summary>
public IMenuController freecashPanelAds;

    
private void OnEnable()
    {
        // Loads saved coin data before anything reads DataCentre.Coins, then keeps the device
        // screen from sleeping while the menu is shown.
        DataCentre.Load();
Screen.sleepTimeout = SleepTimeout.NeverSleep;

// A missing key reads as 0, so a fresh install opens on the first gun with every level at 0.
gunWindowInt = PlayerPrefs.GetInt("GunWindowInt");

Gun1Bullet = PlayerPrefs.GetInt("Gun1Bullet");
Gun2Bullet = PlayerPrefs.GetInt("Gun2Bullet");
Gun3Bullet = PlayerPrefs.GetInt("Gun3Bullet");
Gun4Bullet = PlayerPrefs.GetInt("Gun4Bullet");

Gun1Damage= PlayerPrefs.GetInt("Gun1Damage");
Gun2Damage = PlayerPrefs.GetInt("Gun2Damage");
Gun3Damage = PlayerPrefs.GetInt("Gun3Damage");
Gun4Damage = PlayerPrefs.GetInt("Gun4Damage");
// Lights the indicators first, then hides any upgrade button already at the cap of 5.
ManageBulletsAndDamage();
 ManagingUpgradeButton();

    }



/// <summary>
/// Repeats the OnEnable reload, without calling DataCentre.Load.
/// </summary>
void Start()
{
gunWindowInt = PlayerPrefs.GetInt("GunWindowInt");

Gun1Bullet = PlayerPrefs.GetInt("Gun1Bullet");
Gun2Bullet = PlayerPrefs.GetInt("Gun2Bullet");
Gun3Bullet = PlayerPrefs.GetInt("Gun3Bullet");
Gun4Bullet = PlayerPrefs.GetInt("Gun4Bullet");

Gun1Damage= PlayerPrefs.GetInt("Gun1Damage");
Gun2Damage = PlayerPrefs.GetInt("Gun2Damage");
Gun3Damage = PlayerPrefs.GetInt("Gun3Damage");
Gun4Damage = PlayerPrefs.GetInt("Gun4Damage");
ManageBulletsAndDamage();
 ManagingUpgradeButton();

}

void Update()
{
// Runs every frame, so the window, texts and buttons follow gunWindowInt and purchases with no
// explicit refresh calls.
ManagingGunWindows();

/// Money Management
TotalCoinsText.text = DataCentre.Coins.ToString();
// Shows ten points per bird; for example, 7 birds hunted displays 70.
TotalScoreText.text = (DataCentre.BirdHunted * 10).ToString();


// The first gun needs no purchase: with GunPurchased1 unset it reads 0 and the lock is hidden, and
// play is offered whatever the key holds.
if (gunWindowInt ==0)
{
if (PlayerPrefs.GetInt("GunPurchased1") == 0)
{
gunLockedControl.SetActive(false);
}else{}
playButton.SetActive(true);
buy2.SetActive(false);
buy3.SetActive(false);
buy4.SetActive(false);
}
else if (gunWindowInt ==1)
{
// A bought gun hides the lock and every buy button and shows play; otherwise only this gun's buy
// button shows and play is hidden.
if (PlayerPrefs.GetInt("GunPurchased2")==1)
{
gunLockedControl.SetActive(false);
buy2.SetActive(false);
buy3.SetActive(false);
buy4.SetActive(false);
playButton.SetActive(true);
}else{
gunLockedControl.SetActive(true);
buy2.SetActive(true);
buy3.SetActive(false);
buy4.SetActive(false);

  playButton.SetActive(false);



}
}
else if (gunWindowInt ==2)
{
// Same pattern as gun 2, using GunPurchased3 and buy3.
if (PlayerPrefs.GetInt("GunPurchased3")==1)
{
gunLockedControl.SetActive(false);
buy3.SetActive(false);
buy2.SetActive(false);
buy4.SetActive(false);
  playButton.SetActive(true);
}else{gunLockedControl.SetActive(true);
buy3.SetActive(true);
buy2.SetActive(false);
buy4.SetActive(false);

  playButton.SetActive(false);
}
}
else if (gunWindowInt == 3)
{
// Same pattern as gun 2, using GunPurchased4 and buy4.
if (PlayerPrefs.GetInt("GunPurchased4")==1)
{
gunLockedControl.SetActive(false);
buy4.SetActive(false);
buy2.SetActive(false);
buy3.SetActive(false);
  playButton.SetActive(true);
}else{gunLockedControl.SetActive(true);
buy4.SetActive(true);
buy2.SetActive(false);
buy3.SetActive(false);

  playButton.SetActive(false);
}
}


}

public void Back()
{
  // Loads the scene named LevelSelection.
  Application.LoadLevel("LevelSelection");
}

public void Play()
{
// Saves the shown gun index under CurrentWeapon; no ownership check happens here, and Update hides
// playButton while the gun is locked.
PlayerPrefs.SetInt("CurrentWeapon",gunWindowInt);

}

public void NextWeapon()
{
// Clears all indicators because ManageBulletsAndDamage only switches entries on; without this, a
// higher level from the previous gun would stay lit.
SetAllDisabled();
gunWindowInt = gunWindowInt+1;

// Wraps past the last gun: 3 + 1 = 4 becomes 0.
if (gunWindowInt >3)
{
gunWindowInt = 0;
}
// Saved so the same gun is shown the next time the menu loads.
PlayerPrefs.SetInt("GunWindowInt",gunWindowInt);
ManageBulletsAndDamage();
}

public void PrivousWeapon()
{
SetAllDisabled();
gunWindowInt = gunWindowInt-1;

// Wraps below the first gun: 0 - 1 = -1 becomes 3.
if (gunWindowInt <0)
{
gunWindowInt = 3;
}
PlayerPrefs.SetInt("GunWindowInt",gunWindowInt);
ManageBulletsAndDamage();
}

public void BuyGun2()
{
// The price check is inclusive: exactly 10000 coins buys the gun and leaves 0, while anything less
// opens the popup instead.
if (DataCentre.Coins >=  10000)
{


DataCentre.Coins -= 10000;
DataCentre.Save();
PlayerPrefs.SetInt("GunPurchased2",1);
ManageBulletsAndDamage();
// Hides the buy button at once; Update also keeps it hidden from the next frame, now that the flag
// is 1.
buy2.SetActive(false);
}else{popUp.SetActive(true);}

}


/// <summary>
/// Same flow as BuyGun2, at 25000 coins with GunPurchased3.
/// </summary>
public void BuyGun3()
{
if (DataCentre.Coins >=  25000)
{
DataCentre.Coins -= 25000;
DataCentre.Save();
PlayerPrefs.SetInt("GunPurchased3",1);
ManageBulletsAndDamage();
buy3.SetActive(false);
}else{popUp.SetActive(true);}
}

/// <summary>
/// Same flow as BuyGun2, at 40000 coins with GunPurchased4.
/// </summary>
public void BuyGun4()
{

if (DataCentre.Coins >=  40000)
{
DataCentre.Coins -= 40000;
DataCentre.Save();
PlayerPrefs.SetInt("GunPurchased4",1);
ManageBulletsAndDamage();
buy4.SetActive(false);
}else{popUp.SetActive(true);}

}


/// <summary>
/// Costs 490 coins but needs more than 490: 491 coins buys one level and leaves 1, while 490 or
/// fewer does nothing and shows no popup.
/// </summary>
public void Gun1BulletUpgrade()
{
if (DataCentre.Coins >490)
{
DataCentre.Coins -= 490;
DataCentre.Save();
PlayerPrefs.SetInt("Gun1Bullet",PlayerPrefs.GetInt("Gun1Bullet")+1);

ManageBulletsAndDamage();
// Hiding the button at level 5 is what stops further upgrades; for example, level 4 plus one
// reaches 5 and the button is hidden.
if (PlayerPrefs.GetInt("Gun1Bullet") == 5)
{
Gun1BulletUpgradeButton.SetActive(false);
}
}else{}
}

/// <summary>
/// Same as Gun1BulletUpgrade, for the Gun2Bullet key and button.
/// </summary>
public void Gun2BulletUpgrade()
{
if (DataCentre.Coins >490)
{
DataCentre.Coins -= 490;
DataCentre.Save();
PlayerPrefs.SetInt("Gun2Bullet",PlayerPrefs.GetInt("Gun2Bullet")+1);

ManageBulletsAndDamage();
if (PlayerPrefs.GetInt("Gun2Bullet") == 5)
{
Gun2BulletUpgradeButton.SetActive(false);
}
}else{}
}

/// <summary>
/// Same as Gun1BulletUpgrade, for the Gun3Bullet key and button.
/// </summary>
public void Gun3BulletUpgrade()
{
if (DataCentre.Coins >490)
{
DataCentre.Coins -= 490;
DataCentre.Save();
PlayerPrefs.SetInt("Gun3Bullet",PlayerPrefs.GetInt("Gun3Bullet")+1);

ManageBulletsAndDamage();
if (PlayerPrefs.GetInt("Gun3Bullet") == 5)
{
Gun3BulletUpgradeButton.SetActive(false);
}
}else{}
}

/// <summary>
/// Same as Gun1BulletUpgrade, for the Gun4Bullet key and button.
/// </summary>
public void Gun4BulletUpgrade()
{
if (DataCentre.Coins >490)
{
DataCentre.Coins -= 490;
DataCentre.Save();
PlayerPrefs.SetInt("Gun4Bullet",PlayerPrefs.GetInt("Gun4Bullet")+1);

ManageBulletsAndDamage();
if (PlayerPrefs.GetInt("Gun4Bullet") == 5)
{
Gun4BulletUpgradeButton.SetActive(false);
}
}else{}
}

/// <summary>
/// Same 490-coin, cap-of-5 flow, applied to the Gun1Damage key and button.
/// </summary>
public void Gun1DamageUpgrade()
{
if (DataCentre.Coins >490)
{
DataCentre.Coins -= 490;
DataCentre.Save();
PlayerPrefs.SetInt("Gun1Damage",PlayerPrefs.GetInt("Gun1Damage")+1);

ManageBulletsAndDamage();
if (PlayerPrefs.GetInt("Gun1Damage") == 5)
{
Gun1DamageUpgradeButton.SetActive(false);
}
}else{}
}

/// <summary>
/// Same damage upgrade flow, for Gun2Damage.
/// </summary>
public void Gun2DamageUpgrade()
{
if (DataCentre.Coins >490)
{
DataCentre.Coins -= 490;
DataCentre.Save();
PlayerPrefs.SetInt("Gun2Damage",PlayerPrefs.GetInt("Gun2Damage")+1);

ManageBulletsAndDamage();
if (PlayerPrefs.GetInt("Gun2Damage") == 5)
{
Gun2DamageUpgradeButton.SetActive(false);
}
}else{}
}

/// <summary>
/// Same damage upgrade flow, for Gun3Damage.
/// </summary>
public void Gun3DamageUpgrade()
{
if (DataCentre.Coins >490)
{
DataCentre.Coins -= 490;
DataCentre.Save();
PlayerPrefs.SetInt("Gun3Damage",PlayerPrefs.GetInt("Gun3Damage")+1);

ManageBulletsAndDamage();
if (PlayerPrefs.GetInt("Gun3Damage") == 5)
{
Gun3DamageUpgradeButton.SetActive(false);
}
}else{}
}

/// <summary>
/// Same damage upgrade flow, for Gun4Damage.
/// </summary>
public void Gun4DamageUpgrade()
{
if (DataCentre.Coins >490)
{
DataCentre.Coins -= 490;
DataCentre.Save();
PlayerPrefs.SetInt("Gun4Damage",PlayerPrefs.GetInt("Gun4Damage")+1);

ManageBulletsAndDamage();
if (PlayerPrefs.GetInt("Gun4Damage") == 5)
{
Gun4DamageUpgradeButton.SetActive(false);
}
}else{}}


/// <summary>
/// Activates only the current gun's window and deactivates the other three; an index outside 0 to 3
/// changes nothing.
/// </summary>
void ManagingGunWindows()
{
     
    if(gunWindowInt == 0)
    {
    gunWindows[0].SetActive(true);
    gunWindows[1].SetActive(false);
    gunWindows[2].SetActive(false);
    gunWindows[3].SetActive(false);
    }
     else if(gunWindowInt == 1)
    {
    gunWindows[1].SetActive(true);
    gunWindows[0].SetActive(false);
    gunWindows[2].SetActive(false);
    gunWindows[3].SetActive(false);
    }
        else if(gunWindowInt == 2)
    {
    gunWindows[2].SetActive(true);
    gunWindows[1].SetActive(false);
    gunWindows[0].SetActive(false);
    gunWindows[3].SetActive(false);
    }

        else if(gunWindowInt == 3)
    {
    gunWindows[3].SetActive(true);
    gunWindows[1].SetActive(false);
    gunWindows[2].SetActive(false);
    gunWindows[0].SetActive(false);
    }
   
}


/// <summary>
/// Lights indicators 0 through the saved level of the current gun; for example, Gun2Bullet = 3
/// turns on PurchasedBullets[0] to [3], and level 0 still lights one entry. Entries above that
/// level are never turned off here.
/// </summary>
void ManageBulletsAndDamage()
{
     
    if(gunWindowInt == 0)
    {
    for (int i = 0; i < PlayerPrefs.GetInt("Gun1Bullet")+1; i++)
    {
PurchasedBullets[i].SetActive(true);     
    }
    for(int i = 0; i< PlayerPrefs.GetInt("Gun1Damage")+1; i++)
    {
           PurchasedDamage[i].SetActive(true);
    }
    }
     else if(gunWindowInt == 1)
    {
         for (int i = 0; i < PlayerPrefs.GetInt("Gun2Bullet")+1; i++)
    {
PurchasedBullets[i].SetActive(true);     
    }
    for(int i = 0; i< PlayerPrefs.GetInt("Gun2Damage")+1; i++)
    {
    
           PurchasedDamage[i].SetActive(true);
    }
    }
        else if(gunWindowInt == 2)
    {
     for (int i = 0; i < PlayerPrefs.GetInt("Gun3Bullet")+1; i++)
    {
     PurchasedBullets[i].SetActive(true);     
    }
    for(int i = 0; i< PlayerPrefs.GetInt("Gun3Damage")+1; i++)
    {
      
           PurchasedDamage[i].SetActive(true);
    }
    }

        else if(gunWindowInt == 3)
    {
    for (int i = 0; i < PlayerPrefs.GetInt("Gun4Bullet")+1; i++)
    {
    PurchasedBullets[i].SetActive(true);   
    }
    for(int i = 0; i< PlayerPrefs.GetInt("Gun4Damage")+1; i++)
    {
        
           PurchasedDamage[i].SetActive(true);
    }
    }

}
/// <summary>
/// Turns off every bullet and damage indicator in both arrays, whatever their length.
/// </summary>
void SetAllDisabled()
{
for (int i = 0; i < PurchasedBullets.Length; i++)
{PurchasedBullets[i].SetActive(false);    
}
for (int i = 0; i < PurchasedDamage.Length; i++)
{
PurchasedDamage[i].SetActive(false);    
}
}

 /// <summary>
 /// Hides each upgrade button whose saved level already equals 5; buttons below the cap are left as
 /// they are.
 /// </summary>
 void ManagingUpgradeButton()
{
if (PlayerPrefs.GetInt("Gun1Bullet") == 5)
{
Gun1BulletUpgradeButton.SetActive(false);
}
if (PlayerPrefs.GetInt("Gun2Bullet") == 5)
{
Gun2BulletUpgradeButton.SetActive(false);
}
if (PlayerPrefs.GetInt("Gun3Bullet") == 5)
{
Gun3BulletUpgradeButton.SetActive(false);
}
if (PlayerPrefs.GetInt("Gun4Bullet") == 5)
{
Gun4BulletUpgradeButton.SetActive(false);
}
if (PlayerPrefs.GetInt("Gun1Damage") == 5)
{
Gun1DamageUpgradeButton.SetActive(false);
}
if (PlayerPrefs.GetInt("Gun2Damage") == 5)
{
Gun2DamageUpgradeButton.SetActive(false);
}
if (PlayerPrefs.GetInt("Gun3Damage") == 5)
{
Gun3DamageUpgradeButton.SetActive(false);
}
if (PlayerPrefs.GetInt("Gun4Damage") == 5)
{
Gun4DamageUpgradeButton.SetActive(false);
}
}


/// <summary>
/// Closes the low-coin popup and passes freecashPanelAds to the inherited SwitchNextMenu.
/// </summary>
public void OkayForPopupClose()
{
popUp.SetActive(false);
SwitchNextMenu(freecashPanelAds);
}

}
/// <summary>
/// Named string constants for achievement and leaderboard identifiers, so callers refer to them by
/// name rather than by literal.
/// </summary>
public static class GPGSIds
{ 
	public const string achievement_hunt_10_birds = "ACHIEVEMENT_ID_HUNT_10_BIRDS"; 
	public const string achievement_hunt_100_birds = "ACHIEVEMENT_ID_HUNT_100_BIRDS"; 
	public const string achievement_hunt_10000_birds = "ACHIEVEMENT_ID_HUNT_10000_BIRDS"; 
	public const string achievement_hunt_50_birds = "ACHIEVEMENT_ID_HUNT_50_BIRDS"; 
	public const string achievement_complete_desert_02_hunting = "ACHIEVEMENT_ID_COMPLETE_DESERT_02_HUNTING"; 
	public const string achievement_hunt_100000_birds = "ACHIEVEMENT_ID_HUNT_100000_BIRDS"; 
	public const string achievement_hunt_500_birds = "ACHIEVEMENT_ID_HUNT_500_BIRDS"; 
	public const string achievement_complete_desert_01_hunting = "ACHIEVEMENT_ID_COMPLETE_DESERT_01_HUNTING"; 
	public const string achievement_hunt_1000_birds = "ACHIEVEMENT_ID_HUNT_1000_BIRDS"; 
	public const string achievement_complete_desert_03_hunting = "ACHIEVEMENT_ID_COMPLETE_DESERT_03_HUNTING"; 
	public const string leaderboard_best_score_of_bird_hunting = "LEADERBOARD_ID_BEST_SCORE_OF_BIRD_HUNTING"; 
}
