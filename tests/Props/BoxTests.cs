/*
 * Level 6: opening the box locks input at once. By 1.6 seconds its image is disabled, BoxOpen and
 * PlayerXia show, and the level is lost with the new-failure marker.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class BoxTests : WorldTest
{
    [Fact]
    public void OpeningTheBoxIsFatal()
    {
        var s = LevelScreen.Open(6);
        var box = s.Add<Box>("Box");
        box.sprites = LevelScreen.Sprites(1);
        s.Hide("BoxOpen", "PlayerXia");
        box.Action();
        Assert.False(s.ui.isGameStart);
        World.Seconds(1.6f);

        Assert.False(box.GetComponent<Image>().enabled);
        Assert.True(s.Active("BoxOpen") && s.Active("PlayerXia"));
        Assert.True(s.Lost && s.ui.failedIsNew.activeSelf);
    }
}
