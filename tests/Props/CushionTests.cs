/*
 * Calls Action on the level 4 cushion. HiddenClose shows at once, and the cushion is still present
 * at 1.9 seconds. By 2.1 seconds it has been destroyed.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class CushionTests : WorldTest
{
    [Fact]
    public void TheCushionSlidesAwayFromTheHiddenSpot()
    {
        var s = LevelScreen.Open(4);
        var cushion = s.Add<Cushion>("Cushion");
        s.Hide("HiddenClose");
        s["CushionEnd"].transform.position = new Vector3(300, 0, 0);
        cushion.Action();
        Assert.True(s.Active("HiddenClose"));
        World.Seconds(1.9f);
        Assert.False(cushion == null);
        World.Seconds(0.2f);

        Assert.True(cushion == null);
    }
}
