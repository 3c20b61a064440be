/*
 * Uses items on a Player prop in level 18. Checks which objects show, the Player's Image, pack
 * counts and the win or loss result. Every test goes through Use, which opens a fresh screen, so s
 * and p always refer to the latest one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class PlayerTests : WorldTest
{
    LevelScreen s;
    Player p;

    /// <summary>
    /// Wires the Player with three sprites and a 20140 prop, hides the space-separated names in
    /// hidden, adds the names in shown, then gives item id and uses it through EnterAction. An
    /// empty shown is skipped because splitting it would make an object named with the empty
    /// string.
    /// </summary>
    void Use(int id, string hidden, string shown = "")
    {
        s = LevelScreen.Open(18);
        p = s.Add<Player>("PlayerArea");
        p.sprites = LevelScreen.Sprites(3);
        p.prop = LevelScreen.MakeProp(20140);
        s.Hide(hidden.Split(' '));
        if (shown != "") foreach (var n in shown.Split(' ')) s.Obj(n);
        s.Give(id);
        s.Use(id, p.EnterAction);
    }

    [Fact]
    public void TheRopeIsTiedOn()
    {
        Use(20103, "PllyerRope");
        Assert.True(s.Active("PllyerRope"));
        Assert.False(s.Active("PlayerArea"));
        Assert.Equal(0, s.Count(20103));
    }

    [Fact]
    public void TheItemIsTradedForTheProp()
    {
        Use(20162, "PlayerTake");
        Assert.True(s.Active("PlayerTake"));
        Assert.False(p.GetComponent<Image>().enabled);
        // The Image is off right after the use and must be back on after 1.1 seconds, with 20140
        // then in the pack.
        World.Seconds(1.1f);
        Assert.False(s.Active("PlayerTake"));
        Assert.True(p.GetComponent<Image>().enabled);
        Assert.Equal(1, s.Count(20140));
    }

    [Theory]
    [InlineData(20180, false, "失败之无可奈何")]
    [InlineData(20178, true, "成功之隔水相救")]
    public void ThrowingAnItemOverTheWater(int id, bool won, string name)
    {
        Use(id, "PlayerTou Tong Shi Shi2 SonRun2 SonStand1", "Tong1 PlayerBalanceEnd Shi1 Cirrus SonStand");
        World.Seconds(5);
        Assert.Equal(won, s.Won);
        Assert.Equal(!won, s.Lost);
        Assert.True(PlayerPrefs.HasKey(name));
    }

    [Fact]
    public void TheAxeCutsOnlyWhileTheStoneIsThere()
    {
        Use(20154, "Stone1 PlayerTake PlayerCut Stone3");
        Assert.Equal(1, s.Count(20154));
        s["Stone1"].SetActive(true);
        s.Use(20154, p.EnterAction);
        Assert.False(s.ui.isGameStart);
        World.Seconds(1.3f);
        Assert.True(s.ui.isGameStart);
        Assert.False(s.Active("Stone1"));
        Assert.True(s.Active("Stone3"));
        Assert.Equal(0, s.Count(20154));
    }
}
