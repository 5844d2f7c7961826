/*
 * Sets the starting ammo of the selected weapon once, in Start, from saved PlayerPrefs values.
 * CurrentWeapon picks one of four slots in the Weapons array of the weaponselector on this object.
 * That slot's GunNBullet level, with N equal to the slot plus one, then picks the ammo. In every
 * slot, levels 0 to 5 give 3, 5, 8, 10, 12 and 15 rounds; slot 0 uses a sniper component and slots
 * 1 to 3 use genericShooter.
 */
using UnityEngine;

public class ManageBullets : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        // Only one of the four blocks can match. A CurrentWeapon outside 0 to 3 leaves every
        // weapon's ammo as it was.
        if (PlayerPrefs.GetInt("CurrentWeapon") == 0)
        {
            // An unset Gun1Bullet reads as 0 and gives 3 rounds. A level above 5 or below 0
            // matches no branch and keeps the sniper's current ammo.
            if (PlayerPrefs.GetInt("Gun1Bullet") == 0)
            {
                // Weapons must have an element at index 0 with a sniper component, or this line
                // throws.
                GetComponent<weaponselector>().Weapons[0].GetComponent<sniper>().currentammo = 3;
            }
            else if (PlayerPrefs.GetInt("Gun1Bullet") == 1)
            {
                GetComponent<weaponselector>().Weapons[0].GetComponent<sniper>().currentammo = 5;
            }
            else if (PlayerPrefs.GetInt("Gun1Bullet") == 2)
            {
                GetComponent<weaponselector>().Weapons[0].GetComponent<sniper>().currentammo = 8;
            }
            else if (PlayerPrefs.GetInt("Gun1Bullet") == 3)
            {
                GetComponent<weaponselector>().Weapons[0].GetComponent<sniper>().currentammo = 10;
            }
            else if (PlayerPrefs.GetInt("Gun1Bullet") == 4)
            {
                GetComponent<weaponselector>().Weapons[0].GetComponent<sniper>().currentammo = 12;
            }
            else if (PlayerPrefs.GetInt("Gun1Bullet") == 5)
            {
                // Level 5 is the highest level handled; the table grows by 2 or 3 rounds per
                // level.
                GetComponent<weaponselector>().Weapons[0].GetComponent<sniper>().currentammo = 15;
            }
        }



        // Slot 1 uses the same table, read from Gun2Bullet and applied to a genericShooter instead
        // of a sniper.
        if (PlayerPrefs.GetInt("CurrentWeapon") == 1)
        {
            if (PlayerPrefs.GetInt("Gun2Bullet") == 0)
            {
                // Weapons needs at least two elements, and this one needs a genericShooter
                // component.
                GetComponent<weaponselector>().Weapons[1].GetComponent<genericShooter>().currentammo = 3;
            }
            else if (PlayerPrefs.GetInt("Gun2Bullet") == 1)
            {
                GetComponent<weaponselector>().Weapons[1].GetComponent<genericShooter>().currentammo = 5;
            }
            else if (PlayerPrefs.GetInt("Gun2Bullet") == 2)
            {
                GetComponent<weaponselector>().Weapons[1].GetComponent<genericShooter>().currentammo = 8;
            }
            else if (PlayerPrefs.GetInt("Gun2Bullet") == 3)
            {
                GetComponent<weaponselector>().Weapons[1].GetComponent<genericShooter>().currentammo = 10;
            }
            else if (PlayerPrefs.GetInt("Gun2Bullet") == 4)
            {
                GetComponent<weaponselector>().Weapons[1].GetComponent<genericShooter>().currentammo = 12;
            }
            else if (PlayerPrefs.GetInt("Gun2Bullet") == 5)
            {
                GetComponent<weaponselector>().Weapons[1].GetComponent<genericShooter>().currentammo = 15;
            }
        }



        // Example: CurrentWeapon 2 with Gun3Bullet 3 reaches this block and its level-3 branch,
        // setting the ammo of Weapons[2]'s genericShooter to 10.
        if (PlayerPrefs.GetInt("CurrentWeapon") == 2)
        {
            if (PlayerPrefs.GetInt("Gun3Bullet") == 0)
            {
                GetComponent<weaponselector>().Weapons[2].GetComponent<genericShooter>().currentammo = 3;
            }
            else if (PlayerPrefs.GetInt("Gun3Bullet") == 1)
            {
                GetComponent<weaponselector>().Weapons[2].GetComponent<genericShooter>().currentammo = 5;
            }
            else if (PlayerPrefs.GetInt("Gun3Bullet") == 2)
            {
                GetComponent<weaponselector>().Weapons[2].GetComponent<genericShooter>().currentammo = 8;
            }
            else if (PlayerPrefs.GetInt("Gun3Bullet") == 3)
            {
                GetComponent<weaponselector>().Weapons[2].GetComponent<genericShooter>().currentammo = 10;
            }
            else if (PlayerPrefs.GetInt("Gun3Bullet") == 4)
            {
                GetComponent<weaponselector>().Weapons[2].GetComponent<genericShooter>().currentammo = 12;
            }
            else if (PlayerPrefs.GetInt("Gun3Bullet") == 5)
            {
                GetComponent<weaponselector>().Weapons[2].GetComponent<genericShooter>().currentammo = 15;
            }
        }

        // Slot 3 reads Gun4Bullet; as in the other blocks, its ammo is written only when the level
        // is 0 to 5.
        if (PlayerPrefs.GetInt("CurrentWeapon") == 3)
        {
            if (PlayerPrefs.GetInt("Gun4Bullet") == 0)
            {
                GetComponent<weaponselector>().Weapons[3].GetComponent<genericShooter>().currentammo = 3;
            }
            else if (PlayerPrefs.GetInt("Gun4Bullet") == 1)
            {
                GetComponent<weaponselector>().Weapons[3].GetComponent<genericShooter>().currentammo = 5;
            }
            else if (PlayerPrefs.GetInt("Gun4Bullet") == 2)
            {
                GetComponent<weaponselector>().Weapons[3].GetComponent<genericShooter>().currentammo = 8;
            }
            else if (PlayerPrefs.GetInt("Gun4Bullet") == 3)
            {
                GetComponent<weaponselector>().Weapons[3].GetComponent<genericShooter>().currentammo = 10;
            }
            else if (PlayerPrefs.GetInt("Gun4Bullet") == 4)
            {
                GetComponent<weaponselector>().Weapons[3].GetComponent<genericShooter>().currentammo = 12;
            }
            else if (PlayerPrefs.GetInt("Gun4Bullet") == 5)
            {
                GetComponent<weaponselector>().Weapons[3].GetComponent<genericShooter>().currentammo = 15;
            }
        }

    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
