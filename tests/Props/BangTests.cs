/*
 * Whether a Snake object exists decides the stick's outcome, even when it starts hidden. With it
 * there, one tap reveals Snake and PlayerXia and the level is lost. Without it, the first tap
 * yields 20104 and hides Chong, and the second tap takes the stick itself as 20103.
 */
using UnityStub;
using Xunit;

public class BangTests : WorldTest
{
    [Fact]
    public void WithTheSnakeAboutTakingTheStickIsFatal()
    {
        var s = LevelScreen.Open(10);
        var bang = s.Add<Bang>("Bang");
        bang.sprites = LevelScreen.Sprites(1);
        s.Hide("Snake", "PlayerXia");
        bang.Action();
        World.Seconds(1);

        Assert.True(s.Active("Snake") && s.Active("PlayerXia"));
        Assert.True(s.Lost);
    }

    [Fact]
    public void WithoutTheSnakeTheBugComesFirstThenTheStick()
    {
        var s = LevelScreen.Open(10);
        var bang = s.Add<Bang>("Bang");
        bang.gameObject.AddComponent<Prop>().id = 20103;
        bang.prop = LevelScreen.MakeProp(20104);
        s.Obj("Chong");
        bang.Action();
        Assert.Equal(1, s.Count(20104));
        Assert.True(!s.Active("Chong") && s.Active("Bang"));
        bang.Action();

        Assert.Equal(1, s.Count(20103));
        Assert.False(s.Active("Bang"));
    }
}
