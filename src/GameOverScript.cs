/*
 * Buttons for the game-over screen. Every scene load goes through a coroutine that shows the
 * Android activity spinner before loading a scene by name. Restart reloads the scene named in the
 * "Restart" preference. Next picks the day or night level-selection scene from the stored "Level"
 * number.
 */
using System.Collections;
using UnityEngine;


public class GameOverScript : MonoBehaviour
{
	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update()
	{
		// Levels 6 and 12 are the last of the day (1–6) and night (7–12) groups that Next uses, so
		// the Next button is hidden. It is searched for by tag on every frame.
		if(PlayerPrefs.GetInt("Level")==6||PlayerPrefs.GetInt("Level")==12)
		{
			GameObject nextButton = GameObject.FindGameObjectWithTag("Next");
			if (nextButton != null)
			{
				nextButton.SetActive(false);
			}
		}
	}

	public void Menu()
	{
		StartCoroutine(Load("Menu"));
	}

	public void Restart()
	{
		StartCoroutine(Load(PlayerPrefs.GetString("Restart")));

	}

	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");

	}

	public void Next()
	{
		// Any other stored value, for example 0 or 13, matches neither branch, and Next loads
		// nothing.
		if(PlayerPrefs.GetInt("Level")==1||PlayerPrefs.GetInt("Level")==2||PlayerPrefs.GetInt("Level")==3||PlayerPrefs.GetInt("Level")==4||PlayerPrefs.GetInt("Level")==5||PlayerPrefs.GetInt("Level")==6)
		{
			StartCoroutine(Load("DayLevelSelection")); 
		}
		else if(PlayerPrefs.GetInt("Level")==7||PlayerPrefs.GetInt("Level")==8||PlayerPrefs.GetInt("Level")==9||PlayerPrefs.GetInt("Level")==10||PlayerPrefs.GetInt("Level")==11||PlayerPrefs.GetInt("Level")==12)
		{
			StartCoroutine(Load("NightLevelSelection")); 
		}
	}

	IEnumerator Load(string levelName)
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedSmall);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds(0f);
		Application.LoadLevel (levelName);
	}
	IEnumerator Load(int levelIndex)
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedSmall);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds(0f);
		Application.LoadLevel (levelIndex);
	}
}
