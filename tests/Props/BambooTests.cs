using UnityStub;
using Xunit;

public class BambooTests : WorldTest
{
    [Fact]
    public void TheKnifeCutsTheBamboo()
    {
        var s = LevelScreen.Open(5);
        var bamboo = s.Add<Bamboo>("Bamboo");
        s.Hide("PlayerTake", "PlayerCut", "BambooCut", "PlayerTurn");
        s.Obj("BambooGood");
        s.Give(20165);
        s.Use(20165, bamboo.EnterAction);
        World.Seconds(1);

        Assert.False(s.Active("BambooGood"));
        Assert.True(s.Active("BambooCut"));
        Assert.True(s.Active("PlayerTurn"));
    }
}
