/*
 * On level 17, item 20165 used on the Tree leaves BambooBalance hidden, while 20174 shows
 * PlayerBalance and loses after 4.6 seconds.
 */
using UnityStub;
using Xunit;

public class TreeTests : WorldTest
{
    [Fact]
    public void OnlyItem20174Loses()
    {
        var s = LevelScreen.Open(17);
        var tree = s.Add<Tree>("Tree");
        tree.sprites = LevelScreen.Sprites(1);
        s.Hide("BambooBalance", "PlayerBalance", "PlayerBalanceEnd");
        s.Give(20165);
        s.Give(20174);
        s.Use(20165, tree.EnterAction);
        Assert.False(s.Active("BambooBalance"));
        s.Use(20174, tree.EnterAction);
        Assert.True(s.Active("PlayerBalance"));
        World.Seconds(4.6f);
        Assert.True(s.Lost);
    }
}
