// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad is fetched or played. Show writes
// one line and reports the video as watched to the end.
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
        static bool initialized;

        // For the host and tests: no video is available to show. Initialize leaves it as it is.
        public static bool noVideoAvailable;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static bool IsReady(string placementId) => initialized && !noVideoAvailable;

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("[ad] video " + placementId + " shown");
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
