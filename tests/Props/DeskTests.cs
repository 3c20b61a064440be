/*
 * Uses item 20108 on the level 4 desk. The item is consumed, and CandleStandHave appears while the
 * desk's own Image is disabled. After 5.1 seconds, CandleStandHave gives way to CandleStandHalf.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class DeskTests : WorldTest
{
    [Fact]
    public void TheMatchLightsTheCandleWhichBurnsDownInFiveSeconds()
    {
        var s = LevelScreen.Open(4);
        var desk = s.Add<Desk>("Desk");
        s.Hide("CandleStandHave", "CandleStandHalf");
        s.Give(20108);
        s.Use(20108, desk.EnterAction);
        Assert.Equal(0, s.Count(20108));
        Assert.True(s.Active("CandleStandHave") && !desk.GetComponent<Image>().enabled);
        World.Seconds(5.1f);

        Assert.True(!s.Active("CandleStandHave") && s.Active("CandleStandHalf"));
    }
}
