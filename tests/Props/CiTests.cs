/*
 * Exercises the level 18 Ci area with items 20143, 20142, 20144 and 20140. Open loads the level,
 * shows SpiderDown2 and CandleFire, hides every object the outcomes reveal and gives the requested
 * items. Each test then uses items on the area's EnterAction and steps time.
 */
using UnityStub;
using Xunit;

public class CiTests : WorldTest
{
    LevelScreen s;
    Ci ci;

    void Open(params int[] ids)
    {
        s = LevelScreen.Open(18);
        ci = s.Add<Ci>("Ci");
        s.Obj("SpiderDown2");
        s.Obj("CandleFire");
        s.Hide("NetDown", "Mosquito2", "Mosquito3", "SpiderDown1", "SpiderDIeDown", "QiQiuBreak", "Black", "Black1", "CandleClose");
        foreach (int id in ids) s.Give(id);
    }

    [Fact]
    public void TheSpiderTakesTheMosquitoOnlyOnceTheNetIsDown()
    {
        Open(20143, 20142);
        // Before 20142 has been used, the area refuses 20143, so its count stays at 1.
        s.Use(20143, ci.EnterAction);
        Assert.Equal(1, s.Count(20143));
        // Using 20142 shows NetDown, and after that the area accepts 20143.
        s.Use(20142, ci.EnterAction);
        Assert.True(s.Active("NetDown"));
        s.Use(20143, ci.EnterAction);
        // Input is off while Mosquito2 plays and comes back after 2.6 seconds, when SpiderDown1
        // replaces SpiderDown2.
        Assert.True(s.Active("Mosquito2") && !s.ui.isGameStart);
        World.Seconds(2.6f);

        Assert.True(s.ui.isGameStart);
        Assert.True(!s.Active("Mosquito2") && s.Active("SpiderDown1") && !s.Active("SpiderDown2"));
    }

    [Fact]
    public void TheOtherMosquitoKillsTheSpider()
    {
        Open(20142, 20144);
        // 20144 also needs NetDown first. After 2 seconds it leaves only SpiderDIeDown shown.
        s.Use(20142, ci.EnterAction);
        s.Use(20144, ci.EnterAction);
        World.Seconds(2);

        Assert.True(!s.Active("Mosquito3") && !s.Active("SpiderDown1") && s.Active("SpiderDIeDown"));
    }

    [Fact]
    public void TheBurstBalloonPutsTheCandleOut()
    {
        Open(20140);
        // 20140 needs no earlier step. QiQiuBreak shows at once, and after 0.6 seconds it gives
        // way to Black, Black1 and CandleClose.
        s.Use(20140, ci.EnterAction);
        Assert.True(s.Active("QiQiuBreak"));
        World.Seconds(0.6f);

        Assert.True(!s.Active("QiQiuBreak") && s.Active("Black") && s.Active("Black1"));
        Assert.True(!s.Active("CandleFire") && s.Active("CandleClose"));
    }
}
