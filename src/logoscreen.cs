/*
 * On start, loads the saved DataCentre state and keeps the screen awake. After 1.2 seconds of real
 * time, the LoadUnityIAP coroutine loads SplashScreen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class logoscreen : MonoBehaviour
{

    
    void Start()
    {
        DataCentre.Load();
        StartCoroutine(LoadUnityIAP());

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Invoke("LoadUnityIAP", 1.5f);
        
        
    }


    // Update is called once per frame
    void Update ()
    {
	    	
	}
    IEnumerator LoadUnityIAP()
    {
        

        // The realtime wait ignores Time.timeScale, so the delay holds even when game time is
        // frozen.
        yield return new WaitForSecondsRealtime(1.2f);
        Application.LoadLevel("SplashScreen");
    }
}
