/*
 * Wraps Unity Ads rewarded video through the Monetization API. Start initializes it and claims the
 * static Instance. ShowRewardedAd keeps one pending reward callback, and HandleShowResult runs it
 * only when the video finishes. The wait and failure panels hide themselves after two seconds.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Monetization;
using UnityEngine.Monetization.Placements;


public class Ads : MonoBehaviour
{

    public static Ads Instance;
    public GameObject waitPanel;
    public GameObject textPanel;

    public void ShowWaitPanel()
    {
        // Cancelling first makes a repeated call restart the 2 s timer, so an earlier timer can't
        // hide the panel early.
        CancelInvoke("HideWaitPanel");
        waitPanel.SetActive(true);
        Invoke("HideWaitPanel", 2f);
    }

    void HideWaitPanel()
    {
        waitPanel.SetActive(false);
    }

    
    public void ShowTextPanel()
    {
        CancelInvoke("HideTextPanel");
        textPanel.SetActive(true);
        Invoke("HideTextPanel", 2f);
    }

    void HideTextPanel()
    {
        textPanel.SetActive(false);
    }

    public string placementId = "rewardedVideo";

    string gameId = "YOUR_UNITY_ADS_GAME_ID";

    System.Action m_callBack;

    void Start()
    {
        // The first instance wins; later ones still run but can't be reached through Instance.
        if(Instance==null)
        {
            Instance = this;
        }
        if (Monetization.isSupported)
            Monetization.Initialize(gameId, false);
    }



    public void ShowRewardedAd(System.Action callBack, System.Action playAction = null)
    {
        m_callBack = null;
        // Only the latest callback is kept, so an earlier pending reward is dropped.
        m_callBack = callBack;
        ShowAdCallbacks showAdCallbacks = new ShowAdCallbacks();
        showAdCallbacks.finishCallback = HandleShowResult;
        ShowAdPlacementContent ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;
        // playAction runs before the ad is shown.
        if (playAction != null)
            playAction();
        ad.Show(showAdCallbacks);
    }

    private void HandleShowResult(ShowResult result)
    {
        // The reward is given only on Finished. The callback is cleared after it runs, so one
        // video can't reward twice.
        if (result == ShowResult.Finished)
        {
            HideWaitPanel();
            m_callBack();
            m_callBack = null;
        }
        else if (result == ShowResult.Skipped)
        {
            HideWaitPanel();
            Debug.LogWarning("The player skipped the video - DO NOT REWARD!");
        }
        else if (result == ShowResult.Failed)
        {
            HideWaitPanel();
            ShowTextPanel();
            Debug.LogError("Video failed to show");
        }
    }
}
