/*
 * Checks the level 6 Lights component frame by frame. Light1 stays off while Stone exists and
 * turns on two frames after Stone is destroyed. BlankHole opens only once Mirror1 is also shown
 * and Light2 lights.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class LightTests : WorldTest
{
    [Fact]
    public void BothBeamsOpenTheBlackHole()
    {
        var s = LevelScreen.Open(6);
        s.Add<Light>("Lights");
        s.Obj("Stone");
        s.Obj("CandleClose");
        s.Hide("Mirror1", "Light1", "Light2", "BlankHole");
        World.Frames(2);
        Assert.False(s.Active("Light1"));
        // Destroy takes effect at the end of the frame, so two frames are stepped before reading
        // Light1.
        Object.Destroy(s["Stone"]);
        World.Frames(2);
        Assert.True(s.Active("Light1"));
        Assert.False(s.Active("BlankHole"));
        s["Mirror1"].SetActive(true);
        World.Frames(2);
        Assert.True(s.Active("Light2"));
        Assert.True(s.Active("BlankHole"));
    }
}
