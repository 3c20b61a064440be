/*
 * Draw-feed variant of FeedAd that adds one setting, forwarded to the Java ad object, for whether
 * its video playback may be interrupted.
 */
using UnityEngine;

namespace ByteDance.Union
{
    public sealed class DrawFeedAd : FeedAd
    {
        internal DrawFeedAd(AndroidJavaObject ad) : base(ad)
        {
        }

        /// <summary>
        /// 设置是否允许中断视频播放
        /// </summary>
        /// <param name="support">如果允许中断视频播放,则为true;否则为false</param>
        public void SetCanInterruptVideoPlay(bool support)
        {
            ad.Call("setCanInterruptVideoPlay", support);
        }
    }
}
