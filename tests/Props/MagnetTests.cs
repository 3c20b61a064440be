/*
 * Uses item 20173 on the level 21 magnet, which shows Magnet3 at once. After 2.1 seconds, Magnet1
 * sits at MagnetEnd's (50, 0, 0) and Box has moved from (0, 100, 0) to the origin. Box1 is active
 * but its Image is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class MagnetTests : WorldTest
{
    [Fact]
    public void TheMagnetPullsTheBox()
    {
        var s = LevelScreen.Open(21);
        var magnet = s.Add<Magnet>("Magnet");
        s.Hide("Magnet3", "Box1");
        s.Obj("Magnet1");
        s["MagnetEnd"].transform.position = new Vector3(50, 0, 0);
        s["Box"].transform.position = new Vector3(0, 100, 0);
        s.Give(20173);
        s.Use(20173, magnet.EnterAction);
        Assert.True(s.Active("Magnet3"));
        World.Seconds(2.1f);
        Assert.Equal(new Vector3(50, 0, 0), s["Magnet1"].transform.position);
        Assert.Equal(Vector3.zero, s["Box"].transform.position);
        Assert.True(s.Active("Box1"));
        Assert.False(s["Box1"].GetComponent<Image>().enabled);
    }
}
