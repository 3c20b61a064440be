/*
 * Calls Action on the level 3 compartment, which swaps HiddenClose for HiddenOpen at once. Three
 * seconds later, PlayerXia is shown, the level is lost and its achievement key is present.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class HiddenTests : WorldTest
{
    [Fact]
    public void OpeningTheHiddenCompartmentBringsTheRoofDown()
    {
        var s = LevelScreen.Open(3);
        var hidden = s.Add<Hidden>("HiddenClose");
        s.Hide("HiddenOpen", "PlayerXia");
        hidden.Action();
        Assert.True(s.Active("HiddenOpen"));
        Assert.False(s.Active("HiddenClose"));
        World.Seconds(3);
        Assert.True(s.Active("PlayerXia"));
        Assert.True(s.Lost);
        Assert.True(PlayerPrefs.HasKey("失败之倒塌"));
    }
}
