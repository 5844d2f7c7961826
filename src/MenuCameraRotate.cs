using UnityEngine;

/// <summary>
/// Slowly spins the menu camera and keeps the screen awake.
/// </summary>
public class MenuCameraRotate : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Turns 7 degrees per second around the vertical axis, independent of frame rate.
        transform.Rotate(Vector3.up * Time.deltaTime * 7);
	}
}
