/*
 * Checks the Road prop on level 12. Item 20110 lights Fire2, or Fire once TreeChui is active, and
 * Aciton then loses. Aciton wins only after Jingji is hidden.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class RoadTests : WorldTest
{
    LevelScreen s;
    Road r;

    void Open()
    {
        s = LevelScreen.Open(12);
        r = s.Add<Road>("Road");
        r.sprites = LevelScreen.Sprites(3);
        s.Hide("Fire", "Fire2", "PlayerHui", "TreeChui");
        s.Obj("Jingji");
    }

    [Fact]
    public void Item20110LightsFireThatLoses()
    {
        Open();
        s.Give(20110);
        s.Use(20110, r.EnterAction);
        Assert.True(s.Active("Fire2"));
        Assert.False(s.Active("Fire"));
        s["TreeChui"].SetActive(true);
        s.Use(20110, r.EnterAction);
        Assert.True(s.Active("Fire"));
        r.Aciton();
        World.Seconds(0.6f);
        Assert.True(s.Lost);
        Assert.Equal(1, PlayerPrefs.GetInt("失败之黑炭人（小成就）"));
    }

    [Fact]
    public void AcitonWinsWithoutJingji()
    {
        Open();
        // With Jingji active, the first Aciton only leaves input unlocked; the win comes after
        // Jingji is hidden.
        r.Aciton();
        Assert.True(s.ui.isGameStart);
        s.Hide("Jingji");
        r.Aciton();
        World.Seconds(0.6f);
        Assert.True(s.Won);
        Assert.Equal(0, PlayerPrefs.GetInt("XLY12Complete", -1));
    }
}
