/*
 * Drives a weapon shop menu with three tabs, held in SelectionState as 1 for primary, 2 for
 * secondary and 3 for grenades. The tab methods switch panels and then call a weapon method such
 * as SMG or Pistol, which stores the chosen item as a sub-state in DataCentre and shows its
 * preview. Each frame, Update runs CheckWeapons, which reads SelectionState, that sub-state and
 * DataCentre's unlock arrays to set the lock, price, buy and play objects. Buy methods only store
 * an ID and open a confirm popup; the Yes methods then spend DataCentre.Coins, unlock the item or
 * add grenades, and call DataCentre.Save, while the Equip methods flag one weapon per category.
 */
using UnityEngine;

public class WeaponSelectionController : IMenuController {

	public GameObject pistol;
	public GameObject SMG_Gun;
	public GameObject AK47_Gun;
	public GameObject M4_Gun;
	public GameObject Shot_Gun;
	public GameObject Sniper_Gun;
	public GameObject Grenade_Packof5;
	public GameObject Grenade_Packof10;
	public int WeaponPurchased;
	/// <summary>
	/// Indexed by PrimarySelectionState (0 SMG, 1 AK47, 2 M4, 3 Sniper); CheckWeapons reads indices
	/// 0 to 3, so it needs at least four entries.
	/// </summary>
	public GameObject[] buyPrimaryButtons;
	/// <summary>
	/// Indexed by SecondarySelectionState (0 Pistol, 1 Shotgun); CheckWeapons reads indices 0 and
	/// 1.
	/// </summary>
	public GameObject[] buySecondaryButtons;
	/// <summary>
	/// Indexed by GrenadeSelectionState (0 pack of five, 1 pack of ten); CheckWeapons reads indices
	/// 0 and 1.
	/// </summary>
	public GameObject[] buyGrenadeButtons;
	public GameObject playButton;
	public GameObject _lock;
	public GameObject priceLabel;
	public GameObject totalCoins;
	public GameObject primaryPanel;
	public GameObject secondaryPanel;
	public GameObject grenadePanel;
	/// <summary>
	/// Each tab has a Pressed/Unpressed pair; the tab methods show Unpressed on the active tab and
	/// Pressed on the other two.
	/// </summary>
	public GameObject primaryPressed;
	public GameObject primaryUnpressed;
	public GameObject secondaryPressed;
	public GameObject secondaryUnpressed;
	public GameObject grenadePressed;
	public GameObject grenadeUnpressed;
	/// <summary>
	/// Active tab: 1 primary, 2 secondary, 3 grenades. CheckWeapons branches on it every frame and
	/// PlayButtonFunction stores it.
	/// </summary>
	public int SelectionState;
	public GameObject notEnoughCoinspopup;
	public UnityEngine.UI.Text totalGrenadeText;
	public GameObject TotalGrenadesObject;
	public GameObject WeaponPriceObject;
	public GameObject BuyPopUp_PrimaryWeapons;
	public GameObject BuyPopUp_SecondaryWeapons;
	public GameObject BuyPopUp_GrenadeWeapon;
	/// <summary>
	/// Set by the matching Buy method and read by the matching Yes method, where it indexes both
	/// the price array and the buy-button array, so it must be in range for both.
	/// </summary>
	public int NewWeaponPrimaryID;
	public int NewWeaponSecondaryID;
	public int NewWeaponGrenadeID;
	public GameObject BuyCoinsWindow;



	/// <summary>
	/// Opens on the secondary tab with the pistol previewed, and fills the coin and grenade texts
	/// at once instead of waiting for the first Update.
	/// </summary>
	void OnEnable()
	{
		SelectionState = 2;
		SecondarySelection ();
		totalCoins.GetComponent<UnityEngine.UI.Text>().text = DataCentre.Coins.ToString();
		totalGrenadeText.text = DataCentre.totalGrenades.ToString ();
		
	}
	// Update is called once per frame
	void Update () 
	{
		// The panel state is rebuilt from DataCentre on every frame, so a purchase or a change of
		// sub-state shows on the next frame.
		CheckWeapons ();
		
		//Coins updating
		totalCoins.GetComponent<UnityEngine.UI.Text>().text = DataCentre.Coins.ToString();
		//grenade count updating
		totalGrenadeText.text = DataCentre.totalGrenades.ToString ();

	}

	/// <summary>
	/// For the active tab, reads the chosen item's unlock flag: when it is 1, the lock, price and
	/// buy buttons are hidden and Play is shown; otherwise the lock, that item's price and only
	/// that item's buy button are shown, and Play is hidden. For example, on tab 1 with
	/// PrimarySelectionState 2 and UnlockPrimaryWeapon[2] of 0, buyPrimaryButtons[2] appears with
	/// PrimaryWeaponPrice[2] as its text. A sub-state with no matching branch leaves those objects
	/// unchanged, but the other tabs' buy buttons are still hidden afterwards.
	/// </summary>
	private void CheckWeapons()
	{
		//checks which pressed and which locked
		if(SelectionState == 1)//primary panel
		{
			if (DataCentre.PrimarySelectionState == 0) 
			{
				// A flag of 1 means unlocked; every other value takes the locked path.
				if(DataCentre.UnlockPrimaryWeapon[0] == 1)
				{
					_lock.SetActive(false);
					playButton.SetActive(true);
					priceLabel.SetActive(false);

					buyPrimaryButtons[0].SetActive(false);
					buyPrimaryButtons[1].SetActive(false);
					buyPrimaryButtons[2].SetActive(false);
					buyPrimaryButtons[3].SetActive(false);

					WeaponPriceObject.SetActive(false);

				}
				else
				{
					_lock.SetActive(true);
					playButton.SetActive(false);

					priceLabel.SetActive(true);
					priceLabel.GetComponent<UnityEngine.UI.Text>().text = DataCentre.PrimaryWeaponPrice[0].ToString();
					buyPrimaryButtons[0].SetActive(true);
					buyPrimaryButtons[1].SetActive(false);
					buyPrimaryButtons[2].SetActive(false);
					buyPrimaryButtons[3].SetActive(false);

					WeaponPriceObject.SetActive(true);
				}
			}
			else if (DataCentre.PrimarySelectionState == 1) 
			{
				if(DataCentre.UnlockPrimaryWeapon[1] == 1)
				{
					_lock.SetActive(false);
					playButton.SetActive(true);
					priceLabel.SetActive(false);

					buyPrimaryButtons[0].SetActive(false);
					buyPrimaryButtons[1].SetActive(false);
					buyPrimaryButtons[2].SetActive(false);
					buyPrimaryButtons[3].SetActive(false);

					WeaponPriceObject.SetActive(false);
				}
				else
				{
					_lock.SetActive(true);
					playButton.SetActive(false);
					priceLabel.SetActive(true);
					priceLabel.GetComponent<UnityEngine.UI.Text>().text = DataCentre.PrimaryWeaponPrice[1].ToString();

					buyPrimaryButtons[0].SetActive(false);
					buyPrimaryButtons[1].SetActive(true);
					buyPrimaryButtons[2].SetActive(false);
					buyPrimaryButtons[3].SetActive(false);

					WeaponPriceObject.SetActive(true);
				}
			}
			else if (DataCentre.PrimarySelectionState == 2) 
			{
				if(DataCentre.UnlockPrimaryWeapon[2] == 1)
				{
					_lock.SetActive(false);
					playButton.SetActive(true);
					priceLabel.SetActive(false);

					buyPrimaryButtons[0].SetActive(false);
					buyPrimaryButtons[1].SetActive(false);
					buyPrimaryButtons[2].SetActive(false);
					buyPrimaryButtons[3].SetActive(false);

					WeaponPriceObject.SetActive(false);
				}
				else
				{
					_lock.SetActive(true);
					playButton.SetActive(false);

					priceLabel.SetActive(true);
					priceLabel.GetComponent<UnityEngine.UI.Text>().text = DataCentre.PrimaryWeaponPrice[2].ToString();

					buyPrimaryButtons[0].SetActive(false);
					buyPrimaryButtons[1].SetActive(false);
					buyPrimaryButtons[2].SetActive(true);
					buyPrimaryButtons[3].SetActive(false);

					WeaponPriceObject.SetActive(true);
				}
			}
			else if (DataCentre.PrimarySelectionState == 3) 
			{
				if(DataCentre.UnlockPrimaryWeapon[3] == 1)
				{
					_lock.SetActive(false);
					playButton.SetActive(true);
					priceLabel.SetActive(false);

					buyPrimaryButtons[0].SetActive(false);
					buyPrimaryButtons[1].SetActive(false);
					buyPrimaryButtons[2].SetActive(false);
					buyPrimaryButtons[3].SetActive(false);

					WeaponPriceObject.SetActive(false);
				}
				else
				{
					_lock.SetActive(true);
					playButton.SetActive(false);

					priceLabel.SetActive(true);
					priceLabel.GetComponent<UnityEngine.UI.Text>().text = DataCentre.PrimaryWeaponPrice[3].ToString();

					buyPrimaryButtons[0].SetActive(false);
					buyPrimaryButtons[1].SetActive(false);
					buyPrimaryButtons[2].SetActive(false);
					buyPrimaryButtons[3].SetActive(true);

					WeaponPriceObject.SetActive(true);
				}
			}
			//Disabling all other weapon buy panels
			buySecondaryButtons[0].SetActive(false);
			buySecondaryButtons[1].SetActive(false);

			buyGrenadeButtons[0].SetActive(false);
			buyGrenadeButtons[1].SetActive(false);

			//Deactivating Grenade Count panel object
			TotalGrenadesObject.SetActive(false);
		}


		else if(SelectionState == 2)//secondary panel
		{
			// The secondary tab has only two items, so only sub-states 0 and 1 change the lock,
			// price and buy objects.
			if (DataCentre.SecondarySelectionState == 0) 
			{
				if(DataCentre.UnlockedSecondaryWeapon[0] == 1)
				{
					_lock.SetActive(false);
					buySecondaryButtons[0].SetActive(false);
					buySecondaryButtons[1].SetActive(false);
					playButton.SetActive(true);
					priceLabel.SetActive(false);

					WeaponPriceObject.SetActive(false);

					priceLabel.GetComponent<UnityEngine.UI.Text>().text = DataCentre.SecondaryWeaponPrice[0].ToString();
				}
				else
				{
					_lock.SetActive(true);
					playButton.SetActive(false);
					priceLabel.SetActive(true);
					priceLabel.GetComponent<UnityEngine.UI.Text>().text = DataCentre.SecondaryWeaponPrice[0].ToString();
					buySecondaryButtons[0].SetActive(true);
					buySecondaryButtons[1].SetActive(false);
					WeaponPriceObject.SetActive(true);
				}

			}
			else if (DataCentre.SecondarySelectionState == 1) 
			{
				if(DataCentre.UnlockedSecondaryWeapon[1] == 1)
				{
					_lock.SetActive(false);
					buySecondaryButtons[0].SetActive(false);
					buySecondaryButtons[1].SetActive(false);
					playButton.SetActive(true);
					priceLabel.SetActive(false);

					WeaponPriceObject.SetActive(false);
				}
				else
				{
					_lock.SetActive(true);
					playButton.SetActive(false);
					priceLabel.SetActive(true);
					priceLabel.GetComponent<UnityEngine.UI.Text>().text = DataCentre.SecondaryWeaponPrice[1].ToString();
					buySecondaryButtons[0].SetActive(false);
					buySecondaryButtons[1].SetActive(true);
					WeaponPriceObject.SetActive(true);
				}
			}
			//Disabling all other weapon buy panels
			buyPrimaryButtons[0].SetActive(false);
			buyPrimaryButtons[1].SetActive(false);
			buyPrimaryButtons[2].SetActive(false);
			buyPrimaryButtons[3].SetActive(false);
			
			buyGrenadeButtons[0].SetActive(false);
			buyGrenadeButtons[1].SetActive(false);
			
			//Deactivating Grenade Count panel object
			TotalGrenadesObject.SetActive(false);
		}
		else if(SelectionState == 3)//grenade panel
		{

			// Grenades have no unlock flag: Play stays on, and the chosen pack's buy button is
			// shown with no check of the coin balance.
			if (DataCentre.GrenadeSelectionState == 0) 
			{
				playButton.SetActive(true);
				buyGrenadeButtons[0].SetActive(true);
				buyGrenadeButtons[1].SetActive(false);
				
			}
			else if (DataCentre.GrenadeSelectionState == 1) 
			{
				buyGrenadeButtons[0].SetActive(false);
				buyGrenadeButtons[1].SetActive(true);
				playButton.SetActive(true);
			}
			//Disabling all other weapon buy panels
			buyPrimaryButtons[0].SetActive(false);
			buyPrimaryButtons[1].SetActive(false);
			buyPrimaryButtons[2].SetActive(false);
			buyPrimaryButtons[3].SetActive(false);
			
			buySecondaryButtons[0].SetActive(false);
			buySecondaryButtons[1].SetActive(false);
			
			//Activating Grenade Count panel object
			TotalGrenadesObject.SetActive(true);
			// On this tab the grenade count takes the place of the price object, and priceLabel is
			// left as it was.
			WeaponPriceObject.SetActive(false);
			_lock.SetActive(false);
			
		}

	}
	/// <summary>
	/// Sets _lock from DataCentre's unlock arrays when a tab opens; CheckWeapons sets _lock again
	/// on the next Update for the chosen item, and tab 3 has no branch here.
	/// </summary>
	public void CheckWeaponUnlocking()
	{
		//checks wether a weapon have been unlocked or not, to display the lock sprite accordingly
		if(SelectionState == 1)//primary panel
		{
			for (int i = 0; i < DataCentre.UnlockPrimaryWeapon.Length; i++) 
			{
				if(DataCentre.UnlockPrimaryWeapon[i] == 1)
				{
					_lock.SetActive(false);
				}
				else
				{
					_lock.SetActive(true);
				}
			}
		}
		else if(SelectionState == 2)//secondary panel
		{
			for (int i = 0; i < DataCentre.UnlockedSecondaryWeapon.Length; i++) 
			{
				if(DataCentre.UnlockedSecondaryWeapon[0] == 1)
				{
					_lock.SetActive(false);
				}
				else
				{
					_lock.SetActive(true);
				}
			}
		}
	}
	/// <summary>
	/// SelectionState must be set before CheckWeaponUnlocking, which branches on it; SMG then
	/// resets the primary choice to index 0, so each visit to this tab starts on the SMG.
	/// </summary>
	public void PrimarySelection()
	{
		primaryPanel.SetActive (true);
		secondaryPanel.SetActive (false);
		grenadePanel.SetActive (false);
		SelectionState = 1;

		if(SelectionState == 1)
		{
			primaryPressed.SetActive (false);
			primaryUnpressed.SetActive (true);
			
			secondaryPressed.SetActive (true);
			secondaryUnpressed.SetActive (false);
			
			grenadePressed.SetActive (true);
			grenadeUnpressed.SetActive (false);

		}
		CheckWeaponUnlocking ();
		SMG ();
	}
	/// <summary>
	/// Same steps for tab 2, ending with Pistol, which resets the secondary choice to index 0.
	/// </summary>
	public void SecondarySelection()
	{
		primaryPanel.SetActive (false);
		secondaryPanel.SetActive (true);
		grenadePanel.SetActive (false);
		SelectionState = 2;

		if(SelectionState == 2)
		{
			primaryPressed.SetActive (true);
			primaryUnpressed.SetActive (false);
			
			secondaryPressed.SetActive (false);
			secondaryUnpressed.SetActive (true);
			
			grenadePressed.SetActive (true);
			grenadeUnpressed.SetActive (false);
		}
		CheckWeaponUnlocking ();
		Pistol ();
	}
	/// <summary>
	/// Sets tab 3 and marks its button the same way; CheckWeaponUnlocking has no branch for this
	/// tab, so that call changes nothing here.
	/// </summary>
	public void GrenadeSelection()
	{
		primaryPanel.SetActive (false);
		secondaryPanel.SetActive (false);
		grenadePanel.SetActive (true);
		SelectionState = 3;

		if(SelectionState == 3)
		{
			primaryPressed.SetActive (true);
			primaryUnpressed.SetActive (false);
			
			secondaryPressed.SetActive (true);
			secondaryUnpressed.SetActive (false);
			
			grenadePressed.SetActive (false);
			grenadeUnpressed.SetActive (true);
		}
		CheckWeaponUnlocking ();
		//Activate Grenade_packOf5 in  Question mark panel
		Grenade1 ();
	}
	//Buy button function for primary weapons
	public void BuyPrimaryGun(int weaponPrimaryID)
	{
		// Nothing is charged here; YesPrimaryWeapon charges for and unlocks the ID stored here,
		// and NoPrimaryWeapon only closes the popup.
		NewWeaponPrimaryID = weaponPrimaryID;
		BuyPopUp_PrimaryWeapons.SetActive (true);

	}
	/// <summary>
	/// Coins are spent only when the balance covers the price; an equal balance is enough. With 500
	/// coins and a price of 300, Coins drops to 200 and UnlockPrimaryWeapon for that ID becomes 1
	/// before DataCentre.Save is called. On a shortfall, nothing changes, the buy popup stays open,
	/// and the not-enough-coins popup appears.
	/// </summary>
	public void YesPrimaryWeapon()
	{
		//for primary weapon
		if(DataCentre.Coins >= DataCentre.PrimaryWeaponPrice[NewWeaponPrimaryID])
		{
			DataCentre.Coins -= DataCentre.PrimaryWeaponPrice[NewWeaponPrimaryID];
			DataCentre.UnlockPrimaryWeapon[NewWeaponPrimaryID] = 1;
			buyPrimaryButtons[NewWeaponPrimaryID].SetActive(false);
			playButton.SetActive (true);
			_lock.SetActive(false);
			DataCentre.Save();
			BuyPopUp_PrimaryWeapons.SetActive(false);

		}
		else
		{
			notEnoughCoinspopup.SetActive (true);
		}
	}
	/// <summary>
	/// Leaves NewWeaponPrimaryID as it is; the next BuyPrimaryGun call overwrites it.
	/// </summary>
	public void NoPrimaryWeapon()
	{
		BuyPopUp_PrimaryWeapons.SetActive (false);
	}

	//Buy button function for secondary weapons
	public void BuySecondaryGun(int weaponSecondaryID)
	{
		// Only records the choice and opens the popup; YesSecondaryWeapon does the charging.
		NewWeaponSecondaryID = weaponSecondaryID;
		BuyPopUp_SecondaryWeapons.SetActive (true);
	}
	/// <summary>
	/// Same flow as YesPrimaryWeapon, using SecondaryWeaponPrice and UnlockedSecondaryWeapon with
	/// the ID stored by BuySecondaryGun.
	/// </summary>
	public void YesSecondaryWeapon()
	{
		if(DataCentre.Coins >= DataCentre.SecondaryWeaponPrice[NewWeaponSecondaryID])
		{
			DataCentre.Coins -= DataCentre.SecondaryWeaponPrice[NewWeaponSecondaryID];
			DataCentre.UnlockedSecondaryWeapon[NewWeaponSecondaryID] = 1;
			buySecondaryButtons[NewWeaponSecondaryID].SetActive(false);
			playButton.SetActive (true);
			_lock.SetActive(false);
			DataCentre.Save();
			BuyPopUp_SecondaryWeapons.SetActive(false);
		}
		else
		{
			notEnoughCoinspopup.SetActive (true);
		}
	}
	/// <summary>
	/// Closes the popup without charging or unlocking anything.
	/// </summary>
	public void NoSecondaryWeapon()
	{
		BuyPopUp_SecondaryWeapons.SetActive (false);
	}
	//Buy button function for grenades
	public void BuyGrenadeWeapon(int weaponGrenadeID)
	{
		// Only records which pack was picked and opens the popup; YesGrenadeWeapon does the
		// charging.
		NewWeaponGrenadeID = weaponGrenadeID;
		BuyPopUp_GrenadeWeapon.SetActive (true);
	}
	/// <summary>
	/// Nothing is unlocked for grenades: the price is charged and the grenade count grows. IDs 0
	/// and 1 are the only ones that change the count, 0 adding 5 and 1 adding 10, so 3 grenades
	/// become 13 after buying pack 1. The buy button hidden here is shown again by the next
	/// CheckWeapons while that pack stays selected, so the same pack can be bought again.
	/// </summary>
	public void YesGrenadeWeapon()
	{
		if(DataCentre.Coins >= DataCentre.GrenadeWeaponPrice[NewWeaponGrenadeID])
		{
			DataCentre.Coins -= DataCentre.GrenadeWeaponPrice[NewWeaponGrenadeID];
			
			if(NewWeaponGrenadeID == 0)
			{
				DataCentre.totalGrenades += 5;
			}
			else if(NewWeaponGrenadeID == 1)
			{
				DataCentre.totalGrenades += 10;
			}
			buyGrenadeButtons[NewWeaponGrenadeID].SetActive(false);
			DataCentre.Save();
			BuyPopUp_GrenadeWeapon.SetActive(false);
		}
		else
		{
			notEnoughCoinspopup.SetActive (true);
		}
	}
	/// <summary>
	/// Closes the popup without charging or adding grenades.
	/// </summary>
	public void NoGrenadeWeapon()
	{
		BuyPopUp_GrenadeWeapon.SetActive (false);
	}
	/// <summary>
	/// Hides only the warning; a buy popup under it stays open.
	/// </summary>
	public void OkayDontHaveEnoughCoins()
	{
		notEnoughCoinspopup.SetActive (false);
	}


	//Weapon Selection ******************************************************************
	public void SMG()
	{
		// Each weapon method writes its category's sub-state in DataCentre and shows exactly one
		// of the eight preview objects. None of them changes SelectionState, so CheckWeapons acts
		// on the new sub-state only while the matching tab is active.
		DataCentre.PrimarySelectionState = 0;
		pistol.SetActive (false);
		SMG_Gun.SetActive (true);
		AK47_Gun.SetActive (false);
		M4_Gun.SetActive (false);
		Shot_Gun.SetActive (false);
		Sniper_Gun.SetActive (false);
		Grenade_Packof5.SetActive (false);
		Grenade_Packof10.SetActive (false);
	}
	/// <summary>
	/// Primary sub-state 1, matching index 1 of the primary price, unlock and buy-button arrays.
	/// </summary>
	public void AK47()
	{
		DataCentre.PrimarySelectionState = 1;
		pistol.SetActive (false);
		SMG_Gun.SetActive (false);
		AK47_Gun.SetActive (true);
		M4_Gun.SetActive (false);
		Shot_Gun.SetActive (false);
		Sniper_Gun.SetActive (false);
		Grenade_Packof5.SetActive (false);
		Grenade_Packof10.SetActive (false);
	}
	/// <summary>
	/// Primary sub-state 2, matching index 2 of the primary arrays.
	/// </summary>
	public void M4()
	{
		DataCentre.PrimarySelectionState = 2;
		pistol.SetActive (false);
		SMG_Gun.SetActive (false);
		AK47_Gun.SetActive (false);
		M4_Gun.SetActive (true);
		Shot_Gun.SetActive (false);
		Sniper_Gun.SetActive (false);
		Grenade_Packof5.SetActive (false);
		Grenade_Packof10.SetActive (false);
	}
	/// <summary>
	/// Primary sub-state 3, the last index of the primary arrays.
	/// </summary>
	public void Sniper()
	{
		DataCentre.PrimarySelectionState = 3;
		pistol.SetActive (false);
		SMG_Gun.SetActive (false);
		AK47_Gun.SetActive (false);
		M4_Gun.SetActive (false);
		Shot_Gun.SetActive (false);
		Sniper_Gun.SetActive (true);
		Grenade_Packof5.SetActive (false);
		Grenade_Packof10.SetActive (false);
	}

	/// <summary>
	/// Writes SecondarySelectionState only; the primary and grenade sub-states keep their values.
	/// </summary>
	public void Pistol()
	{
		DataCentre.SecondarySelectionState = 0;
		pistol.SetActive (true);
		SMG_Gun.SetActive (false);
		AK47_Gun.SetActive (false);
		M4_Gun.SetActive (false);
		Shot_Gun.SetActive (false);
		Sniper_Gun.SetActive (false);
		Grenade_Packof5.SetActive (false);
		Grenade_Packof10.SetActive (false);
	}
	/// <summary>
	/// Secondary sub-state 1, matching index 1 of the secondary price, unlock and buy-button
	/// arrays.
	/// </summary>
	public void Shotgun()
	{
		DataCentre.SecondarySelectionState = 1;
		pistol.SetActive (false);
		SMG_Gun.SetActive (false);
		AK47_Gun.SetActive (false);
		M4_Gun.SetActive (false);
		Shot_Gun.SetActive (true);
		Sniper_Gun.SetActive (false);
		Grenade_Packof5.SetActive (false);
		Grenade_Packof10.SetActive (false);
	}
	
	/// <summary>
	/// Grenade sub-state 0 matches buyGrenadeButtons[0] and the five-grenade purchase in
	/// YesGrenadeWeapon.
	/// </summary>
	public void Grenade1()
	{
		DataCentre.GrenadeSelectionState = 0;
		pistol.SetActive (false);
		SMG_Gun.SetActive (false);
		AK47_Gun.SetActive (false);
		M4_Gun.SetActive (false);
		Shot_Gun.SetActive (false);
		Sniper_Gun.SetActive (false);
		Grenade_Packof5.SetActive (true);
		Grenade_Packof10.SetActive (false);
	}
	/// <summary>
	/// Grenade sub-state 1 matches buyGrenadeButtons[1] and the ten-grenade purchase.
	/// </summary>
	public void Grenade2()
	{
		DataCentre.GrenadeSelectionState = 1;
		pistol.SetActive (false);
		SMG_Gun.SetActive (false);
		AK47_Gun.SetActive (false);
		M4_Gun.SetActive (false);
		Shot_Gun.SetActive (false);
		Sniper_Gun.SetActive (false);
		Grenade_Packof5.SetActive (false);
		Grenade_Packof10.SetActive (true);
	}









	//Secondary Weapon Equip ********************************************************
	public void Equip_Pistol()
	{
		// Equip flags are one-hot within a category: equipping an item sets its flag to 1, clears
		// the other flags, and then calls DataCentre.Save.
		DataCentre.SecondaryEquiped [0] = 1;
		DataCentre.SecondaryEquiped [1] = 0;

		DataCentre.Save ();
	}
	/// <summary>
	/// Clears only this flag and does not call DataCentre.Save, unlike Equip_Pistol.
	/// </summary>
	public void Unequip_Pistol()
	{
		DataCentre.SecondaryEquiped [0] = 0;
	}
	
	/// <summary>
	/// Index 1 is the shotgun, as in SecondarySelectionState.
	/// </summary>
	public void Equip_Shotgun()
	{
		DataCentre.SecondaryEquiped [1] = 1;
		DataCentre.SecondaryEquiped [0] = 0;
		
		DataCentre.Save ();
	}
	/// <summary>
	/// Clears only this flag, without calling DataCentre.Save.
	/// </summary>
	public void Unequip_Shotgun()
	{
		DataCentre.SecondaryEquiped [1] = 0;
	}


	//Primary Weapon Equip ***********************************************************
	public void Equip_SMG()
	{
		// Index order matches PrimarySelectionState (0 SMG, 1 AK47, 2 M4, 3 Sniper); all four
		// flags are written, so exactly one stays set.
		DataCentre.PrimaryEquiped [0] = 1;
		DataCentre.PrimaryEquiped [1] = 0;
		DataCentre.PrimaryEquiped [2] = 0;
		DataCentre.PrimaryEquiped [3] = 0;
		
		DataCentre.Save ();
	}
	/// <summary>
	/// Like the other UnEquip methods, clears one flag without calling DataCentre.Save, which can
	/// leave no primary weapon flagged.
	/// </summary>
	public void UnEquip_SMG()
	{
		DataCentre.PrimaryEquiped [0] = 0;
	}
	
	/// <summary>
	/// Sets index 1 and clears indices 0, 2 and 3.
	/// </summary>
	public void Equip_AK47()
	{
		DataCentre.PrimaryEquiped [1] = 1;
		DataCentre.PrimaryEquiped [0] = 0;
		DataCentre.PrimaryEquiped [2] = 0;
		DataCentre.PrimaryEquiped [3] = 0;
		
		DataCentre.Save ();
	}
	/// <summary>
	/// Clears index 1 only.
	/// </summary>
	public void UnEquip_AK47()
	{
		DataCentre.PrimaryEquiped [1] = 0;
	}
	
	/// <summary>
	/// Sets index 2 and clears indices 0, 1 and 3.
	/// </summary>
	public void Equip_M4()
	{
		DataCentre.PrimaryEquiped [2] = 1;
		DataCentre.PrimaryEquiped [0] = 0;
		DataCentre.PrimaryEquiped [1] = 0;
		DataCentre.PrimaryEquiped [3] = 0;
		
		DataCentre.Save ();
	}
	/// <summary>
	/// Clears index 2 only.
	/// </summary>
	public void UnEquip_M4()
	{
		DataCentre.PrimaryEquiped [2] = 0;
	}

	/// <summary>
	/// Sets index 3 and clears indices 0, 1 and 2.
	/// </summary>
	public void Equip_Sniper()
	{
		DataCentre.PrimaryEquiped [3] = 1;
		DataCentre.PrimaryEquiped [0] = 0;
		DataCentre.PrimaryEquiped [1] = 0;
		DataCentre.PrimaryEquiped [2] = 0;
		
		DataCentre.Save ();
	}
	/// <summary>
	/// Clears index 3 only.
	/// </summary>
	public void UnEquip_Sniper()
	{
		DataCentre.PrimaryEquiped [3] = 0;
	}


	//Buying Coins
	public void BuyCoins()
	{
		// Only shows the window; no coins change in this class when buying coins.
		BuyCoinsWindow.SetActive (true);
	}

	/// <summary>
	/// Hides the window; the coin text picks up any new balance on the next Update.
	/// </summary>
	public void CloseBuyCoins()
	{
		BuyCoinsWindow.SetActive (false);
	}

	public void EnableWeaponInGamePlay()
	{
		if(Application.loadedLevel == 3)
		{
		}
	}

	/// <summary>
	/// Stores the tab number (1, 2 or 3) under the key CurrentWeapon, not which item in that tab is
	/// chosen; the chosen item stays in DataCentre's sub-states.
	/// </summary>
	public void PlayButtonFunction()
	{
		PlayerPrefs.SetInt ("CurrentWeapon", SelectionState);
	}
}
