/*
 * Uses two items on the level 3 fire. Item 20112 leaves Fire shown and stays in the pack. Item
 * 20111 hides Fire, shows FireNo and is consumed.
 */
using Xunit;

public class FireTests : WorldTest
{
    [Fact]
    public void OnlyTheMatchLightsOutTheFire()
    {
        var s = LevelScreen.Open(3);
        var fire = s.Add<Fire>("Fire");
        s.Hide("FireNo");
        s.Give(20112);
        s.Use(20112, fire.EnterAction);
        Assert.True(s.Active("Fire"));
        s.Give(20111);
        s.Use(20111, fire.EnterAction);
        Assert.False(s.Active("Fire"));
        Assert.True(s.Active("FireNo"));
        Assert.Equal(0, s.Count(20111));
        Assert.Equal(1, s.Count(20112));
    }
}
