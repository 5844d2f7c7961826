/*
 * Animated part contract: query whether it is open, toggle that state, and get or set the
 * animation duration.
 */
using UnityEngine;
namespace UITween
{
    public interface IAniamtionPartProxy
    {
        bool IsObjectOpened();
        void ChangeStatus();
        void SetAniamtioDuration(float duration);
        float GetAnimationDuration();
    }
}
