/*
 * Calls Action on the level 7 net tree, which shows PlayerJie at once. Four seconds later, the
 * level is won if SafeNet is active. Otherwise it is lost with PlayerDown shown.
 */
using UnityStub;
using Xunit;

public class NetTreeTests : WorldTest
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void HangingOnTheBranchWinsOnlyOverTheSafeNet(bool safe)
    {
        var s = LevelScreen.Open(7);
        var tree = s.Add<NetTree>("NetTree");
        s["SafeNet"].SetActive(safe);
        s.Hide("PlayerJie", "PlayerDown");
        foreach (var n in new[] { "Net", "NetSuccessEnd", "NetFailEnd" })
            s.Obj(n);
        tree.Action();
        Assert.True(s.Active("PlayerJie"));
        World.Seconds(4);
        Assert.Equal(safe, s.Won);
        Assert.Equal(!safe, s.Lost);
        Assert.Equal(!safe, s.Active("PlayerDown"));
    }
}
