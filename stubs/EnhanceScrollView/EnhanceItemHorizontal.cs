// Replacement for the EnhanceScrollView item base class: the hooks its carousel calls, for a
// subclass to fill.
using UnityEngine;

public class EnhanceItemHorizontal : MonoBehaviour
{
    internal EnhanceScrollViewHorizontal scrollView;

    protected virtual void OnStart()
    {
    }

    protected virtual void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
    {
    }

    public virtual void SetSelectState(bool isCenter)
    {
    }

    // Centres this item in its carousel.
    protected void OnClickEnhanceItem()
    {
        scrollView.SetCenterItem(this);
    }

    internal void StartItem()
    {
        OnStart();
    }

    internal void ApplyState(float depthCurveValue, int depthFactor, float itemCount, bool isCenter)
    {
        SetItemDepth(depthCurveValue, depthFactor, itemCount);
        SetSelectState(isCenter);
    }
}
