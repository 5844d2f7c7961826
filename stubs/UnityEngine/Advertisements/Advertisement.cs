// Stand-in for the Unity Ads service (UnityEngine.Advertisements). No ad network is reached: it
// records each placement shown and answers that the ad was watched to the end.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // The placements shown, in order; "video" for the default one.
        public static readonly List<string> shown = new List<string>();

        public static void Show()
        {
            Show("video", null);
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            shown.Add(placementId);
            if (showOptions != null && showOptions.resultCallback != null)
            {
                showOptions.resultCallback(ShowResult.Finished);
            }
        }
    }
}
