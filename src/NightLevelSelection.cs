/*
 * Runs the night level selection screen. Every frame, Update reads the saved index, from 0 to 3,
 * and shows or hides the five objects Upper2 to Upper6 from that index's AnimalXNightL1 to L5
 * keys, where X is the index. Each NightN button stores Level as N plus 6. Those buttons and Back
 * all go through Load, which shows the activity indicator before switching scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class NightLevelSelection : MonoBehaviour
{

    public GameObject Upper2;
    public GameObject Upper3;
    public GameObject Upper4;
    public GameObject Upper5;
    public GameObject Upper6;



    public GameObject mainCamera;


    // Use this for initialization
    void Start ()
    {
        // Keeps the screen from dimming while the player picks a level.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // A flag of 1 for level n hides Upper(n+1). Any other value, including an unset key, shows
        // it.
        if(PlayerPrefs.GetInt("index") == 0)
        {
            // Example: with index 0, Animal0NightL1 at 1 and nothing else saved, Upper2 is hidden
            // and Upper3 to Upper6 are shown.
            if (PlayerPrefs.GetInt("Animal0NightL1") == 1)
            {

                Upper2.SetActive(false);
            }
            else
            {

                Upper2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal0NightL2") == 1)
            {

                Upper3.SetActive(false);
            }
            else
            {

                Upper3.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal0NightL3") == 1)
            {

                Upper4.SetActive(false);
            }
            else
            {

                Upper4.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal0NightL4") == 1)
            {

                Upper5.SetActive(false);
            }
            else
            {

                Upper5.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal0NightL5") == 1)
            {

                Upper6.SetActive(false);
            }
            else
            {

                Upper6.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("index") == 1)
        {
            // Index 1 repeats the same five checks against the Animal1 keys.
            if (PlayerPrefs.GetInt("Animal1NightL1") == 1)
            {

                Upper2.SetActive(false);
            }
            else
            {

                Upper2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal1NightL2") == 1)
            {

                Upper3.SetActive(false);
            }
            else
            {

                Upper3.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal1NightL3") == 1)
            {

                Upper4.SetActive(false);
            }
            else
            {

                Upper4.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal1NightL4") == 1)
            {

                Upper5.SetActive(false);
            }
            else
            {

                Upper5.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal1NightL5") == 1)
            {

                Upper6.SetActive(false);
            }
            else
            {

                Upper6.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("index") == 2)
        {
            // Index 2 uses the Animal2 keys. Each flag drives only its own object, so a later
            // level's object can be hidden while an earlier one is shown.
            if (PlayerPrefs.GetInt("Animal2NightL1") == 1)
            {

                Upper2.SetActive(false);
            }
            else
            {

                Upper2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal2NightL2") == 1)
            {

                Upper3.SetActive(false);
            }
            else
            {

                Upper3.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal2NightL3") == 1)
            {

                Upper4.SetActive(false);
            }
            else
            {

                Upper4.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal2NightL4") == 1)
            {

                Upper5.SetActive(false);
            }
            else
            {

                Upper5.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal2NightL5") == 1)
            {

                Upper6.SetActive(false);
            }
            else
            {

                Upper6.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("index") == 3)
        {
            // Index 3 is the last index handled. Any other index skips every branch and leaves
            // Upper2 to Upper6 in whatever state they last had.
            if (PlayerPrefs.GetInt("Animal3NightL1") == 1)
            {

                Upper2.SetActive(false);
            }
            else
            {

                Upper2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal3NightL2") == 1)
            {

                Upper3.SetActive(false);
            }
            else
            {

                Upper3.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal3NightL3") == 1)
            {

                Upper4.SetActive(false);
            }
            else
            {

                Upper4.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal3NightL4") == 1)
            {

                Upper5.SetActive(false);
            }
            else
            {

                Upper5.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Animal3NightL5") == 1)
            {

                Upper6.SetActive(false);
            }
            else
            {

                Upper6.SetActive(true);
            }
        }


    }

    /// <summary>
    /// Night1 to Night6 store levels 7 to 12 and all load the same Forest scene, so the saved Level
    /// is the only thing that tells them apart.
    /// </summary>
    public void Night1()
    {

        // Level is written before Load starts, so the value is in place before the scene changes.
        PlayerPrefs.SetInt("Level", 7);
        StartCoroutine(Load("Forest"));
    }

    public void Night2()
    {

        PlayerPrefs.SetInt("Level", 8);
        StartCoroutine(Load("Forest"));
    }

    public void Night3()
    {

        PlayerPrefs.SetInt("Level", 9);
        StartCoroutine(Load("Forest"));
    }

    public void Night4()
    {

        PlayerPrefs.SetInt("Level", 10);
        StartCoroutine(Load("Forest"));
    }

    public void Night5()
    {

        PlayerPrefs.SetInt("Level", 11);
        StartCoroutine(Load("Forest"));
    }

    public void Night6()
    {

        PlayerPrefs.SetInt("Level", 12);
        StartCoroutine(Load("Forest"));
    }

    public void Back()
    {
        // Loads the scene by this exact name, which must be in the build settings.
        StartCoroutine(Load("EnvoirnmentSelection"));
    }



    /// <summary>
    /// Starts the handheld activity indicator in the Android inverse-small style, then loads the
    /// named scene.
    /// </summary>
    IEnumerator Load(string levelName)
    {


        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
        Handheld.StartActivityIndicator();
        // WaitForSeconds(0) still suspends until a later frame, which gives the indicator a frame
        // to appear before the blocking load.
        yield return new WaitForSeconds(0);
        Application.LoadLevel(levelName);
    }
}
