using System;
using System.Linq;
using admob;
using ByteDance.Union;
using UnityEngine;
using UnityEngine.Monetization;
using UnityStub;
using Xunit;

public class AdsTests : WorldTest
{
    [Fact]
    public void ChineseRewardVideoUsesPangleNineTimesThenUnityAds()
    {
        // With the language set to Chinese, the asserts expect nine of the first ten reward
        // requests to count on the screen's Example. They expect the eleventh to count as well,
        // and all ten callbacks to run.
        Application.systemLanguage = SystemLanguage.Chinese;
        var ex = LevelScreen.Open(5, false).canvas.GetComponent<Example>();
        var g = GameManager.Instance;
        int n = 0;
        for (int i = 0; i < 10; i++) g.ShowAdsVedio(() => n++);
        Assert.Equal(9, ex.rewardAdsShown);
        Assert.Equal(10, n);
        g.ShowAdsVedio(() => n++);
        Assert.Equal(10, ex.rewardAdsShown);
    }

    [Fact]
    public void OnlyAFinishedUnityAdRewards()
    {
        Boot();
        var g = GameManager.Instance;
        int n = 0;
        g.ShowAdsVedio(() => n++);
        // The first call uses whatever result is set by default. Skipped and Failed are then
        // queued for the next two calls, and only one callback is expected to run in all.
        Monetization.nextResult = ShowResult.Skipped;
        g.ShowAdsVedio(() => n++);
        Monetization.nextResult = ShowResult.Failed;
        g.ShowAdsVedio(() => n++);
        Assert.Equal(1, n);
        Assert.True(Ads.Instance.textPanel.activeSelf);
        Ads.Instance.ShowWaitPanel();
        // Seconds(2) steps ceil(2 / (1/60) − 0.0001) = 120 frames.
        World.Seconds(2);
        Assert.False(Ads.Instance.textPanel.activeSelf || Ads.Instance.waitPanel.activeSelf);
    }

    [Fact]
    public void InterstitialsShowOnEveryThirdTurn()
    {
        var ex = LevelScreen.Open(5, false).canvas.GetComponent<Example>();
        var shown = new int[7];
        for (int i = 0; i < 7; i++)
        {
            AdmobInterface.instance.ShowInterstitialIE();
            shown[i] = ex.fullScreenAdsShown;
        }
        // The expected counts rise on the third and seventh AdmobInterface calls.
        Assert.Equal(new[] { 0, 0, 1, 1, 1, 1, 2 }, shown);
        var root = GameManager.Instance.GetComponent<Example>();
        for (int i = 0; i < 7; i++)
        {
            GameManager.Instance.ShowAdsCa();
            shown[i] = root.fullScreenAdsShown;
        }
        // GameManager.ShowAdsCa is expected to count on the third and sixth calls instead.
        Assert.Equal(new[] { 0, 0, 1, 1, 1, 2, 2 }, shown);
    }

    [Fact]
    public void CommentOpensTheStoreAndShareHandsTextAndAddress()
    {
        var root = Boot();
        var g = GameManager.Instance;
        g.text = new GameObject("T").AddComponent<UnityEngine.UI.Text>();
        g.text.text = "hi";
        g.Comment();
        g.Share();
        var share = root.GetComponent<NativeShare>();
        Assert.Equal("hi", share.sharedText);
        Assert.StartsWith("https://", share.sharedUrl);
        // Single asserts that exactly one URL was opened in total, and that it is the shared
        // address.
        Assert.Equal(share.sharedUrl, Application.openedUrls.Single());
    }

    /// <summary>
    /// Records each callback in order: the position and value on a selection, and "x" on a cancel.
    /// </summary>
    class Listener : IDislikeInteractionListener
    {
        public string log = "";
        public void OnSelected(int position, string value) => log += position + value;
        public void OnCancel() => log += "x";
    }

    [Fact]
    public void ByteDanceWrappersCallJavaAndDispatchNextFrame()
    {
        var java = new AndroidJavaObject("ad");
        var dislike = new AdDislike(java);
        dislike.ShowDislikeDialog();
        var l = new Listener();
        dislike.SetDislikeInteractionCallback(l);
        new DrawFeedAd(java).SetCanInterruptVideoPlay(true);
        // Arguments pass through string.Join, so the callback object shows as its type name and
        // the bool shows as "True".
        Assert.Equal(new[] { "showDislikeDialog()", "setDislikeInteractionCallback(ByteDance.Union.DislikeInteractionCallback)",
            "setCanInterruptVideoPlay(True)" }, java.calls);
        var cb = new DislikeInteractionCallback(l);
        cb.onSelected(2, "dull");
        cb.onCancel();
        // Nothing reaches the listener until a frame runs. After World.Frame the log reads
        // position 2, then "dull", then "x".
        Assert.Equal("", l.log);
        World.Frame();
        Assert.Equal("2dullx", l.log);
    }

    [Fact]
    public void SlotTypesAndOrientationsMapToTheSdkCodes()
    {
        // Enum.GetValues lists the values in ascending order. The slot codes skip 6, and any
        // undefined value is expected to throw NotSupportedException.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 7, 8, 9 }, Enum.GetValues<AdSlotType>().Select(t => t.ToAndroid()));
        Assert.Equal(new[] { 1, 2 }, Enum.GetValues<AdOrientation>().Select(o => o.ToAndroid()));
        Assert.Throws<NotSupportedException>(() => ((AdSlotType)99).ToAndroid());
        Assert.Throws<NotSupportedException>(() => ((AdOrientation)9).ToAndroid());
    }
}
