/*
 * Checks the Brid prop's timed round trip on level 14. With BridStart at x = -200 and BridEnd at x
 * = 400, the bird reaches the end by 3.1 seconds and is still there at 7.9 seconds. By 11.2
 * seconds it is back at the start, turned 180 degrees about y.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class BridTests : WorldTest
{
    [Fact]
    public void TheBirdFliesToTheEndAndBackAfterFiveSeconds()
    {
        var s = LevelScreen.Open(14);
        s["BridStart"].transform.position = new Vector3(-200, 0, 0);
        s["BridEnd"].transform.position = new Vector3(400, 0, 0);
        var brid = s.Add<Brid>("Brid").transform;
        World.Seconds(3.1f);
        Assert.Equal(400, brid.position.x, 1);
        World.Seconds(4.8f);
        Assert.Equal(400, brid.position.x, 1);
        World.Seconds(3.3f);

        Assert.Equal(-200, brid.position.x, 1);
        Assert.Equal(180, brid.eulerAngles.y, 1);
    }
}
