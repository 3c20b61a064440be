/*
 * Calls Action on the level 4 flower. One second later, PlayerEat is shown, the flower's Image is
 * disabled and the level is lost. The small failure achievement is also shown and its key is set
 * to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class FlowerTests : WorldTest
{
    [Fact]
    public void TouchingTheFlowerIsEaten()
    {
        var s = LevelScreen.Open(4);
        var flower = s.Add<Flower>("Flower");
        flower.sprites = LevelScreen.Sprites(2);
        s.Hide("PlayerEat");
        flower.Action();
        World.Seconds(1);
        Assert.True(s.Active("PlayerEat"));
        Assert.False(flower.GetComponent<Image>().enabled);
        Assert.True(s.Lost);
        Assert.True(s.ui.failLittleAchievement.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("食人花的游泳圈（小成就）"));
    }
}
