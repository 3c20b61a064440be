/*
 * On level 7, a click on the CirrusArea MergeProp gives no 20128 before item 20129 is used on the
 * Snake. After the use and 3.1 seconds, a click gives 20128 and the MergeProp is destroyed.
 */
using UnityStub;
using Xunit;

public class SnakeTests : WorldTest
{
    [Fact]
    public void Item20129SendsSnakeAwayThenLeavesArePicked()
    {
        var s = LevelScreen.Open(7);
        var snake = s.Add<Snake>("Snake");
        s.Hide("SnakeTurn", "SnakeEnd", "BirdFly", "BirdFlyEnd");
        s.Obj("SnakeWei");
        var leaves = s.Add<MergeProp>("CirrusArea");
        leaves.id = 20128;
        leaves.idGrounp.Add(20122);
        World.Click(leaves.gameObject);
        Assert.Equal(0, s.Count(20128));
        s.Give(20129);
        s.Use(20129, snake.EnterAction);
        Assert.False(s.ui.isGameStart);
        World.Seconds(3.1f);
        Assert.True(s.ui.isGameStart && !s.Active("SnakeTurn"));
        World.Click(leaves.gameObject);
        World.Frame();
        Assert.Equal(1, s.Count(20128));
        Assert.True(leaves == null);
    }
}
