/*
 * On level 14, Action with no Spider object active leaves input unlocked. With Spider2 active, it
 * hides PlayerTurn and loses with PlayerXia2 shown after 2.4 seconds.
 */
using UnityStub;
using Xunit;

public class SpiderTests : WorldTest
{
    [Fact]
    public void ActionLosesOnlyWithASpiderShown()
    {
        var s = LevelScreen.Open(14);
        var spider = s.Add<Spider>("Web");
        spider.sprites = LevelScreen.Sprites(1);
        s.Hide("Spider1", "Spider2", "Spider3", "SpiderDown2", "SpiderEnd", "PlayerRun", "PlayerRunEnd1", "PlayerXia2");
        spider.Action();
        Assert.True(s.ui.isGameStart);
        s["Spider2"].SetActive(true);
        spider.Action();
        Assert.False(s.Active("PlayerTurn"));
        World.Seconds(2.4f);
        Assert.True(s.Active("PlayerXia2") && s.Lost);
    }
}
