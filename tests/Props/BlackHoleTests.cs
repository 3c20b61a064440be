/*
 * Level 12: using 20141 on the black hole locks input. Within a second input reopens with Hole and
 * PlayerTurn shown, PlayerTake2 hidden and the hole's image disabled.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class BlackHoleTests : WorldTest
{
    [Fact]
    public void DiggingTheBlackHoleOpensTheHole()
    {
        var s = LevelScreen.Open(12);
        var hole = s.Add<BlackHole>("BlackHole");
        s.Hide("PlayerTake", "PlayerTake2", "Hole", "PlayerTurn");
        s.Give(20141);
        s.Use(20141, hole.EnterAction);
        Assert.False(s.ui.isGameStart);
        World.Seconds(1);

        Assert.True(s.ui.isGameStart);
        Assert.True(s.Active("Hole") && s.Active("PlayerTurn") && !s.Active("PlayerTake2"));
        Assert.False(hole.GetComponent<Image>().enabled);
    }
}
