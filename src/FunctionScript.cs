/*
 * Runs the main menu: buttons write Sound and Music flags to PlayerPrefs and set isExit. Update
 * reapplies all three every frame to button visibility, the camera's audio mute and which panel is
 * shown, so panel states set anywhere else are overwritten on the next frame.
 */
using UnityEngine.UI;
using UnityEngine;


public class FunctionScript : MonoBehaviour
{
    public GameObject sound;
    public GameObject soundOff;
    public GameObject music;
    public GameObject musicOff;


    public GameObject mainCamera;

    public GameObject MainMenuPanel;

    public GameObject ExitMenuPanel;

    public bool isExit;

    // Use this for initialization
    void Start ()
    {
        Invoke("BannerFunc", 2f);

    }

    // Update is called once per frame
    void Update ()
    {
        // A stored 1 shows soundOff and hides sound. An unset key reads as 0, so a fresh install
        // shows the sound button.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            sound.SetActive(false);
            soundOff.SetActive(true);
        }

        else
        {
            sound.SetActive(true);
            soundOff.SetActive(false);
        }

        //************************Music*******************************

        if (PlayerPrefs.GetInt("Music") == 1)
        {
            // A Music value of 1 mutes the AudioSource on mainCamera, which must have one or this
            // line throws.
            mainCamera.GetComponent<AudioSource>().mute = true;
            music.SetActive(false);
            musicOff.SetActive(true);
        }

        else
        {
            mainCamera.GetComponent<AudioSource>().mute = false;
            music.SetActive(true);
            musicOff.SetActive(false);
        }

        //*********************************Exit*****************************

        if (isExit == false)
        {
            MainMenuPanel.SetActive(true);
            ExitMenuPanel.SetActive(false);
        }

        else if (isExit == true)
        {
            MainMenuPanel.SetActive(false);
            ExitMenuPanel.SetActive(true);
        }


    }



  
    public void Play()
    {
    }

    public void Sound()
    {
        // Pressing this stores 1, so on the next frame the button hides itself and soundOff
        // appears in its place.
        PlayerPrefs.SetInt("Sound", 1);
    }

    public void SoundOff()
    {
        PlayerPrefs.SetInt("Sound", 0);
    }

    public void Music()
    {
        PlayerPrefs.SetInt("Music", 1);
    }

    public void MusicOff()
    {
        PlayerPrefs.SetInt("Music", 0);
    }

    //************************************Games*************************
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    //******************************Rate***************************************
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.studio.bird.hunting.desert.sniper.apps");
    }


    //*********************************Exit*********************************
    public void Exit()
    {

        // This only sets the flag; Update swaps the two panels on the next frame.
        isExit = true;
    }

    public void ExitYes()
    {
        // Application.Quit has no effect in the editor; only a built player closes.
        Application.Quit();
    }

    public void ExitNo()
    {
        isExit = false;
    }

    void BannerFunc()
    {
    }
}
