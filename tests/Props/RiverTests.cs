/*
 * Checks the River prop on level 20: whether Action and ActionS20 win or lose, how many 20169
 * planks ActionS20 needs, and that item 20167 is taken only once RiverDong is hidden. Open
 * rebuilds the screen and hides the same player and plank objects each time, so one test can run
 * several rounds.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class RiverTests : WorldTest
{
    LevelScreen s;
    River r;

    void Open()
    {
        s = LevelScreen.Open(20);
        r = s.Add<River>("River");
        r.sprites = LevelScreen.Sprites(3);
        s.Hide("PlayerTakeNo", "PlayerTake", "PlayerYan", "PlayerYou", "PlayerYouEnd", "Plank3", "Plank4",
            "M2", "W", "PlayerRun", "PlayerRunEnd1", "PlayerRunEnd2");
    }

    [Fact]
    public void ActionWinsWithPlayerTakeElseLoses()
    {
        Open();
        s.Hide("PlayerTurn");
        s["PlayerTake"].SetActive(true);
        r.Action();
        World.Seconds(0.6f);
        Assert.True(s.Won);

        Open();
        r.Action();
        World.Seconds(0.6f);
        Assert.True(s.Lost);
    }

    [Fact]
    public void ActionS20WinsOnlyWithTwoPlanks()
    {
        // n runs 1 and 2. With one plank the level is lost and the PlayerPrefs value stays 0; with
        // two planks it is won and the value is 1.
        for (int n = 1; n < 3; n++)
        {
            Open();
            for (int i = 0; i < n; i++)
            {
                s.Give(20169);
                s.Use(20169, r.EnterAction);
            }
            r.ActionS20();
            World.Seconds(1.6f);
            Assert.True(n == 2 ? s.Won : s.Lost);
            Assert.Equal(n - 1, PlayerPrefs.GetInt("大力水手（小成就）"));
        }
    }

    [Fact]
    public void Item20167WorksOnlyWithoutRiverDong()
    {
        Open();
        s.Obj("RiverDong");
        s.Give(20167);
        s.Use(20167, r.EnterAction);
        Assert.Equal(1, s.Count(20167));
        s.Hide("RiverDong");
        s.Use(20167, r.EnterAction);
        Assert.Equal(0, s.Count(20167));
        Assert.True(s.Active("M2") && s.Active("W"));
    }
}
