/*
 * Stand-in for the Unity Ads SDK (UnityEngine.Monetization), not its code. No ad is shown: Show
 * reports its result to finishCallback at once, Finished unless a test sets nextResult.
 */
using UnityEngine.Monetization.Placements;

namespace UnityEngine.Monetization
{
    public enum ShowResult { Finished, Skipped, Failed }

    public delegate void ShowAdFinishCallback(ShowResult result);

    public class ShowAdCallbacks
    {
        public ShowAdFinishCallback finishCallback;
    }

    public static class Monetization
    {
        /// <summary>What the next video reports; set back to Finished with each new world.</summary>
        public static ShowResult nextResult = ShowResult.Finished;

        static Monetization() => UnityStub.World.Cleared += () => nextResult = ShowResult.Finished;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) => Debug.Log("Monetization.Initialize " + gameId);

        public static PlacementContent GetPlacementContent(string placementId) => new ShowAdPlacementContent { placementId = placementId };
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        public void Show(ShowAdCallbacks callbacks)
        {
            Debug.Log("Unity Ads video " + placementId + ": " + Monetization.nextResult);
            callbacks.finishCallback?.Invoke(Monetization.nextResult);
        }
    }
}

namespace UnityEngine.Monetization.Placements
{
    public class PlacementContent
    {
        public string placementId;
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Only gives the namespace that the ByteDance wrappers import; nothing calls it.</summary>
    public static class Advertisement { }
}
