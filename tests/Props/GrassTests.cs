/*
 * Covers the level 16 grass, where using item 20112 shows WeakMenYou. Make places Mid, both
 * WeakMenYouEnd points and PlayerYou at distinct positions, hides the objects shown later and
 * checks that WeakMenYou appears. The tests then vary PaoRight. Left active, the level is lost.
 * Turned off, the player wins. Turned back on after 3.2 seconds, the player is lost too.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class GrassTests : WorldTest
{
    LevelScreen s;

    void Make()
    {
        s = LevelScreen.Open(16);
        var grass = s.Add<Grass>("Grass");
        grass.sprites = LevelScreen.Sprites(3);
        grass.weakmens = LevelScreen.Sprites(4);
        grass.players = LevelScreen.Sprites(2);
        s["Mid"].transform.position = new Vector3(100, 0, 0);
        s["WeakMenYouEnd1"].transform.position = new Vector3(200, 0, 0);
        s["WeakMenYouEnd2"].transform.position = new Vector3(0, -500, 0);
        s["PlayerYou"].transform.position = new Vector3(300, 0, 0);
        s.Hide("WeakMenYou", "Stone3", "PaoLeft", "PlayerYou");
        s.Obj("WeakMen");
        s.Obj("Stone2");
        s.Obj("PaoRight");
        s.Give(20112);
        s.Use(20112, grass.EnterAction);
        Assert.True(s.Active("WeakMenYou"));
    }

    [Fact]
    public void TheWeakManFallsIntoTheOpenTrap()
    {
        Make();
        World.Seconds(8);
        Assert.True(s.Lost);
        // Only the key's presence is checked, not its value.
        Assert.True(PlayerPrefs.HasKey("失败之文弱男墓地"));
    }

    [Fact]
    public void ClosingTheTrapLetsHimCrossThenThePlayerWins()
    {
        Make();
        // PaoRight is turned off right after the use, before any time passes.
        s["PaoRight"].SetActive(false);
        World.Seconds(3.2f);
        // By 3.2 seconds, Stone3 and PlayerYou are both shown.
        Assert.True(s.Active("Stone3"));
        Assert.True(s.Active("PlayerYou"));
        World.Seconds(4);
        Assert.True(s.Won);
    }

    [Fact]
    public void ReopeningTheTrapUnderThePlayerFails()
    {
        Make();
        s["PaoRight"].SetActive(false);
        World.Seconds(3.2f);
        // Turning PaoRight back on at 3.2 seconds leads to a loss, with PlayerYou hidden again.
        s["PaoRight"].SetActive(true);
        World.Seconds(7);
        Assert.True(s.Lost);
        Assert.False(s.Active("PlayerYou"));
    }
}
