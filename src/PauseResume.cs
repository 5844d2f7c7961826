/*
 * Runs the in-game pause. The buttons only set isPause, and Update, which still runs while time is
 * stopped, applies it every frame to Time.timeScale and to which of mainPanel and pausePanel is
 * shown. Update also mutes the camera's AudioSource when the saved Music flag is 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.Advertisements;
public class PauseResume : MonoBehaviour
{
    public GameObject mainPanel;
    public GameObject pausePanel;

    public GameObject mainCamera;

    public bool isPause;

    // Use this for initialization
    void Start ()
    {
        isPause = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	
	// Update is called once per frame
	void Update ()
    {



        if (PlayerPrefs.GetInt("Music") == 1)
        {
           
            mainCamera.GetComponent<AudioSource>().mute = true;
        }

        else
        {
           
            mainCamera.GetComponent<AudioSource>().mute = false;
        }

        //****************************************************************
        //******************For Pause************************************

        if (isPause == false)
        {
            // Because this runs every frame while unpaused, any other code that lowers timeScale
            // is undone on the next frame.
            Time.timeScale = 1f;
            mainPanel.SetActive(true);
            pausePanel.SetActive(false);
        }

        else if (isPause == true)
        {
            Time.timeScale = 0f;
            pausePanel.SetActive(true);
            mainPanel.SetActive(false);
        }

    }

    public void pause()
    {
        isPause = true;
    }

    public void resume()
    {
        // Update would restore the scale on the next frame anyway; setting it here applies it at
        // once.
        Time.timeScale = 1f;
        isPause = false;
    }

    public void mainMenu()
    {
        Time.timeScale = 1f;
        StartCoroutine(Load("Menu"));
    }

    public void restart()
    {
        Time.timeScale = 1f;
        // Reloads the current scene by its own name. timeScale was reset first because it carries
        // over into the new scene.
        StartCoroutine(Load(Application.loadedLevelName));
    }


    IEnumerator Load(string levelName)
    {


        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
        Application.LoadLevel(levelName);
    }
}
