/*
 * Loads the MainMenu scene by name as soon as this object starts, and stops the screen from
 * dimming while the app runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadingMainMEnu : MonoBehaviour
{
    void Start()
    {
        Application.LoadLevel("MainMenu");
       
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    IEnumerator LoadMainMenu()
    {
     
        yield return new WaitForSecondsRealtime(1.2f);
        Application.LoadLevel("MainMenu");
    }
}
