/*
 * Feeds the level 3 fish. Item 20112 leaves Fish shown. Item 20126 swaps Fish for FishEat and
 * stops the area taking raycasts. After 3.1 seconds, Fish returns and FishEat hides again.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class FishAreaTests : WorldTest
{
    [Fact]
    public void TheBaitFeedsTheFishForThreeSeconds()
    {
        var s = LevelScreen.Open(3);
        var area = s.Add<FishArea>("FishArea");
        s.Hide("FishEat");
        s.Give(20112);
        s.Use(20112, area.EnterAction);
        Assert.True(s.Active("Fish"));
        s.Give(20126);
        s.Use(20126, area.EnterAction);
        Assert.True(s.Active("FishEat"));
        Assert.False(s.Active("Fish"));
        Assert.False(area.GetComponent<Image>().raycastTarget);
        World.Seconds(3.1f);
        Assert.True(s.Active("Fish"));
        Assert.False(s.Active("FishEat"));
    }
}
