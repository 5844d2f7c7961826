using UnityEngine;

/// <summary>
/// The level clock and the player's input flags. The clock starts at the current level's time,
/// counts down in scaled time, and when it runs out the free-time screen is offered.
/// </summary>
public class GameMaster : MonoBehaviour
{
    public static bool isFiring;
    public static bool isZooming;
    public static bool isReloading;

    public float currentGameTime;

    void Start()
    {
        currentGameTime = DataCentre.totalGameTime[DataCentre.CurrentLevel];
    }

    void Update()
    {
        if (currentGameTime > 0)
        {
            currentGameTime -= Time.deltaTime;
            if (currentGameTime <= 0)
            {
                currentGameTime = 0;
                GameManager.Instance.WatchAdForTime();
            }
        }
    }
}
