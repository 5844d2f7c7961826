using UnityEngine;

/// <summary>
/// Shows the weapon stored as CurrentWeapon and hides the others.
/// </summary>
public class weaponselector : MonoBehaviour
{
    public GameObject[] Weapons;

    void Start()
    {
        for (int i = 0; i < Weapons.Length; i++)
        {
            Weapons[i].SetActive(i == PlayerPrefs.GetInt("CurrentWeapon"));
        }
    }
}
