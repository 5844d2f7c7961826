/*
 * Base component for level events: every hook is an empty virtual method, so a subclass overrides
 * only those it reacts to, and GameManager invokes them.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public virtual void OnLevelStart()
    {

    }

    public virtual void OnLevelFailed()
    {

    }

    public virtual void OnLevelRestart()
    {

    }

    public virtual void OnLevelRevive()
    {

    }

    public virtual void OnLevelPaused()
    {

    }

    public virtual void OnLevelResume()
    {

    }

    public virtual void OnLevelComplete()
    {
    }

    public virtual void OnTaskComplete()
    {
    }

    public virtual void OnFreeTimeWatchVideo()
    {
    }

}
