/*
 * Persistent ad front end. Awake keeps the first instance across scene loads and destroys
 * duplicates. Interstitials go through Example on a call counter. Rewarded video on Chinese system
 * languages uses Example nine times and then Ads once, while other languages use Ads on every
 * call. Completion and failure callbacks are stored for other code to invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public class AdmobInterface : MonoBehaviour
    {
        public static AdmobInterface instance;
        public string bannerID;
        public string fullID;
        public string videoID;

        public enum BannerPosition { ABSOLUTE = 0, TOP_LEFT = 1, TOP_CENTER = 2, TOP_RIGHT = 3, MIDDLE_LEFT = 4, MIDDLE_CENTER = 5, MIDDLE_RIGHT = 6, BOTTOM_LEFT = 7, BOTTOM_CENTER = 8, BOTTOM_RIGHT = 9 };

        public BannerPosition bannerPosition = BannerPosition.ABSOLUTE;
        public Example example;
        [Header("Action")] public bool IsRewardVideoAvailable = true;
        public bool IsVideoAdsAvailable = true;
        public bool IsBannerAvailable = false;
        public bool IsFullScreenAvailable = true;

        [HideInInspector] public System.Action OnCompletedRewardVideo;
        [HideInInspector] public System.Action OnFailedRewardVideo;

        [HideInInspector] public System.Action OnCompletedFullScreen;

        private void Awake()
        {
            
            if (instance == null)
            {
                instance = this;
                DontDestroyOnLoad(gameObject);
            }
            else if (instance != this)
            {
                // The whole GameObject is destroyed, not just the component, so a duplicate placed
                // in a later scene is removed.
                Destroy(this.transform.gameObject);
            }
            
        }

        public void RegisterEvent(System.Action OnCompleted,System.Action OnFailed)
        {
            // Any previously registered pair is replaced, so only the latest request's callbacks
            // remain.
            OnCompletedRewardVideo = null;
            OnFailedRewardVideo = null;
            OnCompletedRewardVideo =OnCompleted;
            OnFailedRewardVideo = OnFailed;
        }
        
        public void RegisterEventFullScreen(System.Action OnCompleted,System.Action OnFailed)
        {
            OnCompletedFullScreen =OnCompleted;
        }
        
        public int AdOnFial = 1;
        /// <summary>
        /// AdOnFial starts at 1, so calls 1 and 2 raise it to 2 and 3, and call 3 shows the ad and
        /// resets it to 0. After that the ad shows on every fourth call: 7, 11 and so on.
        /// </summary>
        public void ShowInterstitialIE()
        {
            if(AdOnFial>=3)
            {
                example.ShowFullScreenVideoAd();
                AdOnFial = 0;
            }
            else
            {
                AdOnFial++;
            }
        }

        public void ShowBanner()
        {
        }

        public void RemoveBanner()
        {
        }
        public void onInterstitialEvent(string eventName, string msg)
        {
            print("onInterstitialEvent");
        }

        private bool IsRemoveAds = false;

        private Coroutine maskCoroutine;

        private GameObject loadingMask;
        
        private bool isFinished;
        
        public GameObject LoadingMask
        {
            get
            {
                return loadingMask;

            }
        }
        
        public int AdOnVideo = 0;

        public void ShowRewardVideo(System.Action mback)
        {
            
            // Only Chinese and Simplified Chinese system languages enter the alternating branch;
            // Traditional Chinese goes to Ads.
            if(Application.systemLanguage == SystemLanguage.Chinese ||Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                
                // AdOnVideo starts at 0, so calls 1 to 9 use Example and raise it to 9. Call 10
                // uses Ads and resets it, and the cycle repeats.
                if(AdOnVideo>=9)
                {
                    Ads.Instance.ShowRewardedAd(mback);
                    AdOnVideo = 0;
                }
                else
                {
                    example.ShowRewardAd(mback);
                    AdOnVideo++;
                    
                }
            }
            else
            {
                Ads.Instance.ShowRewardedAd(mback);
            }
            
        }

        private IEnumerator ShowMask()
        {
            yield return new WaitForSeconds(4f);

        }

        private void onRewardedVideoEvent(string eventName, string msg)
        {
        }
    }
}
