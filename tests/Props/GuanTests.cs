/*
 * Uses item 20120 on the level 2 jar and follows the ending. GuanSai replaces Water1 at once and
 * the item is consumed. By 6 seconds Tent is shown and Teacher is hidden. By 11 seconds the level
 * is won and its achievement key is present.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class GuanTests : WorldTest
{
    [Fact]
    public void CorkingTheWaterJarWinsTheFirstLevel()
    {
        var s = LevelScreen.Open(2);
        var guan = s.Add<Guan>("Guan");
        guan.sprite = new Sprite("win");
        foreach (var n in new[] { "Water2", "GuanSai", "TeacherTurn", "Tent", "Son", "SonLeft", "SonRight", "SonMove" })
            s.Hide(n);
        s.Obj("Water1");
        s.Obj("Teacher");
        s.Obj("TeacherEnd");
        s.Obj("PlayerEnd");
        s.Obj("SonMoveEnd");
        s.Give(20120);
        s.Use(20120, guan.EnterAction);
        Assert.True(s.Active("GuanSai"));
        Assert.False(s.Active("Water1"));
        Assert.Equal(0, s.Count(20120));
        World.Seconds(6);
        Assert.True(s.Active("Tent"));
        Assert.False(s.Active("Teacher"));
        World.Seconds(5);
        Assert.True(s.Won);
        Assert.True(PlayerPrefs.HasKey("成功统一之新手关"));
    }
}
