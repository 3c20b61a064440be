/*
 * On level 10, checks that the Right button starts SoundManager's bgm2 only while CloundBad is
 * active, and that Left stops it again.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class RainTests : WorldTest
{
    [Fact]
    public void ButtonsPlayAndPauseRainOnlyWhileCloundBad()
    {
        var s = LevelScreen.Open(10);
        var rain = s.Add<Rain>("Rain");
        rain.rightBtn = s.Add<Button>("Right");
        rain.leftBtn = s.Add<Button>("Left");
        s.Hide("CloundBad");
        // One frame runs before the first click and before bgm2 is read.
        World.Frame();
        var bgm2 = SoundManager.Instance.bgm2;
        World.Click(s["Right"]);
        Assert.False(bgm2.isPlaying);
        s["CloundBad"].SetActive(true);
        World.Click(s["Right"]);
        Assert.True(bgm2.isPlaying);
        World.Click(s["Left"]);
        Assert.False(bgm2.isPlaying);
    }
}
