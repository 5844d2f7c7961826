/*
 * Broadcasts level events. Each public method looks up every active GameController, including
 * subclasses, in the loaded scenes at the moment of the call and invokes the matching hook on
 * each. Listeners need no registration, and nothing is cached, so a controller enabled just before
 * a call still receives it.
 */
using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    public void LevelComplete()
    {
        // FindObjectsOfType gives no guaranteed order, so controllers must not rely on which one
        // hears an event first; the scene search repeats on every call.
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnLevelComplete();
        }
    }

    public void LevelFailed()
    {
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnLevelFailed();
        }
    }

    public void LevelPaused()
    {
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnLevelPaused();
        }
    }

    public void LevelResume()
    {
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnLevelResume();
        }
    }

    public void LevelStart()
    {
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnLevelStart();
        }
    }

    public void LevelRestart()
    {
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnLevelRestart();
        }
    }
    public void LevelRevive()
    {
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnLevelRevive();
        }
    }

    public void TaskCompleted()
    {
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnTaskComplete();
        }
    }
    public void WatchAdForTime()
    {
        GameController[] controllers = FindObjectsOfType<GameController>();
        foreach (var item in controllers)
        {
            item.OnFreeTimeWatchVideo();
        }
    }

    public void LoadScene(int SceneNo)
    {
    }
}
