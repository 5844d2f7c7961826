using UnityEngine;

/// <summary>
/// The sniper rifle; currentammo is its loaded rounds.
/// </summary>
public class sniper : MonoBehaviour
{
    public int currentammo;
}
