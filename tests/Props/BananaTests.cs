/*
 * Level 9: tapping the banana puts 20146 in the pack, hides the banana and sets JianGang to 1.
 * After the tip is closed, input locks for up to four seconds. The sequence ends with the stone
 * and orangutan hidden, OrangutanDown shown and the banana used up.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class BananaTests : WorldTest
{
    [Fact]
    public void TheBananaLuresTheOrangutanWhoDropsTheStoneAndEatsIt()
    {
        var s = LevelScreen.Open(9);
        var banana = s.Add<Banana>("Banana");
        banana.gameObject.AddComponent<Prop>().id = 20146;
        s.Hide("Orangutan", "OrangutanDown");
        s.Obj("Stone");
        s.Obj("OrangutanEnd");
        s.Obj("StoneEnd");
        s.Obj("OrangutanDownEnd");
        banana.Action();
        Assert.Equal(1, s.Count(20146));
        Assert.False(banana.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("JianGang"));
        World.Click(s.ui.tipPanel);
        Assert.False(s.ui.isGameStart);
        World.Seconds(4);

        Assert.True(s.ui.isGameStart);
        Assert.True(!s.Active("Stone") && !s.Active("Orangutan") && s.Active("OrangutanDown"));
        Assert.Equal(0, s.Count(20146));
    }
}
