/*
 * On level 6, two uses of item 20114 show Step1 but not Stairs. The third use shows Step2 and
 * Stairs and turns off the area's raycast target. Three items are given up front so each use finds
 * one in the pack.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class StairsTests : WorldTest
{
    [Fact]
    public void ThirdItem20114ShowsStairs()
    {
        var s = LevelScreen.Open(6);
        var stairs = s.Add<Stairs>("StairsArea");
        s.Hide("Step0", "Step1", "Step2", "Stairs");
        stairs.gameObjects = new[] { s["Step0"], s["Step1"], s["Step2"] };
        for (int i = 0; i < 3; i++) s.Give(20114);
        for (int i = 0; i < 2; i++) s.Use(20114, stairs.EnterAction);
        World.Seconds(1.1f);
        Assert.True(s.Active("Step1") && !s.Active("Stairs"));
        s.Use(20114, stairs.EnterAction);
        World.Seconds(1.1f);
        Assert.True(s.Active("Step2") && s.Active("Stairs") && !stairs.GetComponent<Image>().raycastTarget);
    }
}
