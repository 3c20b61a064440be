/*
 * Uses items on the Son prop in level 21 and checks the win or loss, the Son's Image and
 * PlayerPrefs values. Open rebuilds the screen, hides the follow-up objects, shows SonStand and
 * gives the one item. Use waits the given seconds after using it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class SonTests : WorldTest
{
    LevelScreen s;
    Son son;

    void Open(int id)
    {
        s = LevelScreen.Open(21);
        son = s.Add<Son>("Son");
        son.sprites = LevelScreen.Sprites(3);
        s.Hide("BambooSon", "SonRun", "SonDown", "PlayerBalanceEnd", "SonTakeSword", "SonDown2", "Magnet2End", "Box1");
        s.Obj("SonStand");
        s.Give(id);
    }

    void Use(int id, float wait)
    {
        s.Use(id, son.EnterAction);
        World.Seconds(wait);
    }

    [Fact]
    public void Item20174Loses()
    {
        Open(20174);
        Use(20174, 4.6f);
        Assert.True(s.Active("SonDown") && s.Lost);
    }

    [Fact]
    public void Item20165WinsWithBox1()
    {
        Open(20165);
        s["Box1"].SetActive(true);
        Use(20165, 1.6f);
        Assert.False(son.GetComponent<Image>().enabled);
        Assert.True(s.Won);
        Assert.Equal(1, PlayerPrefs.GetInt("成功之隔水相救"));
    }

    [Fact]
    public void Item20165LosesWithoutBox1EvenWithZuoBiao()
    {
        Open(20165);
        // ZuoBiao is set before the use. Without Box1 the item still loses, and the other key is
        // expected to be 1 afterwards.
        PlayerPrefs.SetInt("ZuoBiao", 1);
        Use(20165, 2.6f);
        Assert.True(s.Lost && !s.Won);
        Assert.Equal(1, PlayerPrefs.GetInt("坐标系（小成就）"));
    }
}
