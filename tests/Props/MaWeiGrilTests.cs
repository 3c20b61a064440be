/*
 * Uses item 20130 on the level 9 girl area, and input is off at first. After ten seconds,
 * MaWeiGril and BlueMenHave are hidden and BlueMenNo is shown. The level is also won, with the
 * small success achievement shown.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class MaWeiGrilTests : WorldTest
{
    [Fact]
    public void TheHairTieSendsTheGirlAwayAndWins()
    {
        var s = LevelScreen.Open(9);
        var girl = s.Add<MaWeiGril>("GirlArea");
        girl.sprites = LevelScreen.Sprites(2);
        s.Hide("PlayerChan1", "PlayerChan2", "MaWeiGrilRun", "PlayerRun", "BlueMen", "Bird2", "BlueMenNo");
        foreach (var n in new[] { "MaWeiGril", "BirdFlyEnd", "PlayerRunEnd", "BlueMenHave", "Bird2End" })
            s.Obj(n);
        s.Give(20130);
        s.Use(20130, girl.EnterAction);
        Assert.False(s.ui.isGameStart);
        World.Seconds(10);
        Assert.False(s.Active("MaWeiGril"));
        Assert.False(s.Active("BlueMenHave"));
        Assert.True(s.Active("BlueMenNo"));
        Assert.True(s.Won);
        Assert.True(s.ui.successLittleAchievement.activeSelf);
    }
}
