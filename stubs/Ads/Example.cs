/*
 * Stand-in for the ByteDance (Pangle) ad component that the canvases and GameManager look up; the
 * ad network is not rebuilt. A reward video plays to its end and then runs the callback; a
 * full-screen ad is reported as shown.
 */
using UnityEngine;

public class Example : MonoBehaviour
{
    public int rewardAdsShown;
    public int fullScreenAdsShown;

    public void ShowRewardAd(System.Action onRewarded)
    {
        rewardAdsShown++;
        print("Pangle reward video played to its end");
        onRewarded?.Invoke();
    }

    public void ShowFullScreenVideoAd()
    {
        fullScreenAdsShown++;
        print("Pangle full-screen video shown");
    }
}
