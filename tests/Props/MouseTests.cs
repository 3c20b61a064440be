/*
 * Uses item 20161 on the level 13 mouse, which shows MouseDie with input off. At 1.1 seconds
 * SnakeRun shows and Snake has been destroyed. At 2.6 seconds SnakeRun hides and input is back on.
 */
using UnityStub;
using Xunit;

public class MouseTests : WorldTest
{
    [Fact]
    public void ThePoisonKillsTheMouseAndTheSnakeFlees()
    {
        var s = LevelScreen.Open(13);
        var mouse = s.Add<Mouse>("Mouse");
        s.Hide("MouseDie", "SnakeRun");
        s.Obj("Snake");
        s.Obj("SnakeRunEnd");
        s.Give(20161);
        s.Use(20161, mouse.EnterAction);
        Assert.True(s.Active("MouseDie"));
        Assert.False(s.ui.isGameStart);
        World.Seconds(1.1f);
        Assert.True(s.Active("SnakeRun"));
        Assert.True(s["Snake"] == null);
        World.Seconds(1.5f);
        Assert.False(s.Active("SnakeRun"));
        Assert.True(s.ui.isGameStart);
    }
}
