/*
 * Connects on-screen HUD buttons to the game. Button handlers set static GameMaster input flags,
 * and Update keeps looking up the GameMaster and the player and camera rotation components until
 * each one is found. Level outcome callbacks wait a fixed delay through Invoke, then switch to the
 * matching result menu. Pause stops rotation at once, while Resume restores time and re-enables
 * rotation 0.8 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDMenuController : IMenuController
{
    public GameMaster _gameMaster;
    public Text healthtext;
    public RawImage painflashtexture;          // Если монстр наносит урон игроку происходит вспышка экрана (эффект получения урона)
    public Text grenadeText;
    public Text ammoText;
    public GameObject AIM;
    public Text TimeLabel;
    public Text BeastsLabel;

    //Complete Missions
    public IMenuController LevelComplete;       // Экран если миссия будет завершена
    public IMenuController LevelFailed;
    public IMenuController FreeTimeWatchAd;
    public LoadingScript loading;
    public playerrotate player_rotate;
    public camerarotate camera_rotate;
    /// <summary>
    /// Restores normal time and keeps the device screen awake each time the HUD is shown.
    /// </summary>
    private void OnEnable()
    {
        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

    }
    private void OnDisable()
    {
    }
    void Start()
    {
        Time.timeScale = 1;
        if (!_gameMaster)
        {
            _gameMaster = GameObject.FindObjectOfType<GameMaster>();
        }
    }
    /// <summary>
    /// Each lookup runs only while its reference is null, so an object that is destroyed or not yet
    /// spawned is found again on a later frame.
    /// </summary>
    void Update()
    {
        if (!_gameMaster)
        {
            _gameMaster = GameObject.FindObjectOfType<GameMaster>();
        }
        if (!player_rotate)
        {
            player_rotate = GameObject.FindObjectOfType<playerrotate>();
        }
        if (!camera_rotate)
        {
            camera_rotate = GameObject.FindObjectOfType<camerarotate>();
        }
    }

    public void Pause()
    {
        player_rotate.enabled = false;
        camera_rotate.enabled = false;
    }
    public void Resume()
    {
        // Time scale is set first because Invoke counts scaled time, so with a time scale of 0 the
        // re-enable would never fire.
        Time.timeScale = 1f;
        Invoke("RotateEnable", 0.8f);
    }
    public void FirePressed()
    {
        // The flags are static, so the instance is checked only to drop input while no GameMaster
        // exists.
        if (!_gameMaster)
            return;
        GameMaster.isFiring = true;
    }

    public void FireReleased()
    {
        if (!_gameMaster)
            return;
        GameMaster.isFiring = false;
    }

    public void ZoomPressed()
    {
        if (!_gameMaster)
            return;
        // Each press flips the zoom state, so the button acts as a toggle rather than
        // hold-to-zoom.
        GameMaster.isZooming = !GameMaster.isZooming;
    }
    public void ReloadingPRessed()
    {
        if (!_gameMaster)
            return;
        GameMaster.isReloading = true;

    }
    public void ReloadingUnpressed()
    {
        if (!_gameMaster)
            return;
        GameMaster.isReloading = false;
    }

    public override void OnLevelComplete()
    {
        base.OnLevelComplete();

        // Invoke calls methods by name, so renaming ActiveComplete, ActiveFail or ActiveWatchVideo
        // silently stops the menu switch.
        Invoke("ActiveComplete", 2);
    }
    public override void OnLevelFailed()
    {
        Debug.Log("level fail");
        base.OnLevelFailed();

        Invoke("ActiveFail", 0.3f);
    }
    public override void OnFreeTimeWatchVideo()
    {
        Debug.Log("watch video");
        base.OnFreeTimeWatchVideo();

        Invoke("ActiveWatchVideo", 0f);
    }
    void ActiveComplete()
    {
        SwitchNextMenu(LevelComplete);
    }
    void ActiveFail()
    {
        SwitchNextMenu(LevelFailed);
    }
    void ActiveWatchVideo()
    {
        SwitchNextMenu(FreeTimeWatchAd);
    }
    void RotateDisable()
    {

        player_rotate.enabled = false;
        camera_rotate.enabled = false;
    }
    void RotateEnable()
    {
        player_rotate.enabled = true;
        camera_rotate.enabled = true;
    }
}
