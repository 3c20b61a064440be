/*
 * Level 16: using 20163 on the bird area consumes it, swaps Bird for BirdEatLianZi and turns off
 * the area's raycast target; after 3.1 seconds the bird is back.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class BirdTests : WorldTest
{
    [Fact]
    public void TheLotusSeedKeepsTheBirdBusyForThreeSeconds()
    {
        var s = LevelScreen.Open(16);
        var area = s.Add<Bird>("BirdArea");
        s.Obj("Bird");
        s.Obj("BirdEat");
        s.Hide("BirdEatLianZi");
        s.Give(20163);
        s.Use(20163, area.EnterAction);
        Assert.Equal(0, s.Count(20163));
        Assert.True(!s.Active("Bird") && s.Active("BirdEatLianZi"));
        Assert.False(area.GetComponent<Image>().raycastTarget);
        World.Seconds(3.1f);

        Assert.True(s.Active("Bird") && !s.Active("BirdEatLianZi"));
    }
}
