/*
 * A pause menu that freezes game time and keeps the coin text in step with DataCentre each frame.
 * Skipping hands over to the level-fail menu and zeroes the GameMaster timer. Watching a video
 * goes through AdManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeTimeController : IMenuController
{
	public Text totalcoinsText;

	public IMenuController levelfailController;

	public int ab;
	private void OnEnable()
	{
		// A timeScale of 0 halts scaled game time while this menu is open, but Update still runs,
		// so the coin count keeps refreshing.
		Time.timeScale = 0f;
		ab = 0;
	}
	void OnDisable() {
	}
	// Use this for initialization
	void Start ()
	{
		ab = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		totalcoinsText.text=DataCentre.Coins.ToString();
	}

	public void SkipButton()
	{
		Time.timeScale = 0f;
		gameObject.SetActive(false);
		SwitchNextMenu(levelfailController);
		GameObject.FindObjectOfType<GameMaster>().currentGameTime=0f;
		SwitchPreviousMenu();

	}
	public void WatchVideo()
	{
		AdManager._Instance.ShowUnityRewardedvideo();

	}
	private void ResetAB()
	{ab=0;}
}
