// Stand-in for the Unity Ads service (UnityEngine.Advertisements, the legacy IsReady/Show API). No ad is
// fetched or shown: IsReady answers Ready (true unless a test sets it) and Show prints a line and reports
// Result (Finished unless a test sets Skipped or Failed) to the callback.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>Stand-in setting: whether an ad is ready to show.</summary>
        public static bool Ready = true;
        /// <summary>Stand-in setting: how a shown ad ends.</summary>
        public static ShowResult Result = ShowResult.Finished;

        public static bool IsReady(string placementId) { return Ready; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("[Ad] " + placementId + ": " + Result);
            showOptions?.resultCallback?.Invoke(Result);
        }

        internal static void Reset() { Ready = true; Result = ShowResult.Finished; }
    }
}
