/*
 * Level 11 bog, with three outcomes from the same setup: touching the bog, using 20143 and then
 * 20134, or using 20134 alone. Open keeps the screen and the bog in fields, so each fact starts
 * with LingZhi shown and the snake and player poses hidden. Of the three, only the
 * 20143-then-20134 order yields 20107 without a loss.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class BogTests : WorldTest
{
    LevelScreen s;
    Bog bog;

    void Open()
    {
        s = LevelScreen.Open(11);
        bog = s.Add<Bog>("Bog");
        bog.sprites = LevelScreen.Sprites(2);
        bog.prop = LevelScreen.MakeProp(20107);
        s.Obj("LingZhi");
        s.Hide("PlayerXia", "SnakeChu", "Snake1", "PlayerTurn2");
    }

    [Fact]
    public void TouchingTheBogWakesTheSnake()
    {
        Open();
        bog.Action();
        World.Seconds(1.6f);

        Assert.True(s.Active("SnakeChu") && !s.Active("LingZhi"));
        Assert.True(s.Lost);
    }

    [Fact]
    public void TheSnakeGoesOnlyAfterTheLingZhiIsTaken()
    {
        Open();
        s.Give(20143);
        s.Give(20134);
        s.Use(20143, bog.EnterAction);
        // 20143 brings out Snake1 and removes LingZhi at once; Snake1 is gone by 1.1 seconds,
        // before 20134 is used.
        Assert.True(s.Active("Snake1") && !s.Active("LingZhi"));
        World.Seconds(1.1f);
        Assert.False(s.Active("Snake1"));
        s.Use(20134, bog.EnterAction);
        World.Seconds(2);

        Assert.Equal(1, s.Count(20107));
        Assert.Equal(0, s.Count(20134));
        Assert.False(s.Lost);
    }

    [Fact]
    public void ReachingInWhileTheLingZhiGrowsIsFatal()
    {
        Open();
        s.Give(20134);
        s.Use(20134, bog.EnterAction);
        World.Seconds(1.6f);

        Assert.True(s.Active("PlayerXia") && !s.Active("PlayerTurn2"));
        Assert.True(s.Lost && s.ui.failLittleAchievement.activeSelf);
        // This failure writes its little-achievement key as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("失败之灵芝蛇（小成就）"));
    }
}
