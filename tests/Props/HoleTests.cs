/*
 * Tests the level 13 hole in three cases that share Make. Make returns the screen and the Hole
 * with its sprites set and the outcome objects hidden. Action shows Eyes and loses with the small
 * failure achievement. Item 20156 shows Mouse with the hole's Image off. After 1.1 seconds
 * MouseYun replaces Mouse, the Image is back on and the item is gone.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class HoleTests : WorldTest
{
    static (LevelScreen, Hole) Make()
    {
        var s = LevelScreen.Open(13);
        var hole = s.Add<Hole>("Hole");
        hole.sprites = LevelScreen.Sprites(2);
        s.Hide("Eyes", "PlayerXia", "Cheas", "Mouse", "MouseYun");
        return (s, hole);
    }

    [Fact]
    public void LookingIntoTheHoleMeetsTheEyes()
    {
        var (s, hole) = Make();
        hole.Action();
        World.Seconds(1);
        Assert.True(s.Active("Eyes"));
        Assert.True(s.Lost);
        Assert.True(s.ui.failLittleAchievement.activeSelf);
    }

    [Fact]
    public void TheCheeseLuresTheMouseOut()
    {
        var (s, hole) = Make();
        s.Give(20156);
        s.Use(20156, hole.EnterAction);
        Assert.True(s.Active("Mouse"));
        Assert.False(hole.GetComponent<Image>().enabled);
        World.Seconds(1.1f);
        Assert.True(s.Active("MouseYun"));
        Assert.False(s.Active("Mouse"));
        Assert.True(hole.GetComponent<Image>().enabled);
        Assert.Equal(0, s.Count(20156));
    }

    [Fact]
    public void TheHoleWakesTheSpiderOnlyWhileOneIsOut()
    {
        var (s, hole) = Make();
        // A Spider is attached to the hole with its own sprites, and its outcome objects are
        // hidden.
        hole.spider = s.Add<Spider>("Spider");
        hole.spider.sprites = LevelScreen.Sprites(1);
        s.Hide("Spider1", "Spider2", "Spider3", "SpiderDown2", "PlayerRun", "PlayerXia2");
        s.Obj("SpiderEnd");
        s.Obj("PlayerRunEnd1");
        // With every Spider object hidden, this call leaves input on.
        hole.AciotnS13();
        Assert.True(s.ui.isGameStart);
        s["Spider2"].SetActive(true);
        // With Spider2 shown, the same call leads after 2.5 seconds to PlayerXia2 and a loss.
        hole.AciotnS13();
        World.Seconds(2.5f);
        Assert.True(s.Active("PlayerXia2"));
        Assert.True(s.Lost);
    }
}
