using UnityEngine;

/// <summary>
/// Any gun other than the sniper; currentammo is its loaded rounds.
/// </summary>
public class genericShooter : MonoBehaviour
{
    public int currentammo;
}
