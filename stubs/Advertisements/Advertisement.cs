// Stand-in for the Unity Ads service (UnityEngine.Advertisements): there is no ad network here.
// The test-mode ad "plays" at once and reports Finished; only a test's own call to
// Advertisement.NextResult makes it report Skipped or Failed.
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

        /// <summary>What the next ad reports, for tests; back to Finished after each ad.</summary>
        public static ShowResult NextResult { get; set; } = ShowResult.Finished;

        public static bool isShowing { get; private set; }

        public static void Initialize(string gameId, bool testMode) { initialized = true; }

        public static bool IsReady(string placementId) { return initialized; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = NextResult;
            NextResult = ShowResult.Finished;
            isShowing = true;
            Debug.Log("[Ads stand-in] test ad '" + placementId + "' played: " + result);
            isShowing = false;
            if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(result);
        }
    }
}
