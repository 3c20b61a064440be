/*
 * Level 15 bushes: Open adds a Bosk under the given name and returns its object. Three taps on
 * Bosk3 reveal the axe with input still open. Three taps on Bosk1 swap Snake1 for Snake2 and,
 * within 2.1 seconds, show PlayerXia and lose the level.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class BoskTests : WorldTest
{
    LevelScreen s;

    GameObject Open(string bush)
    {
        s = LevelScreen.Open(15);
        s.Add<Bosk>(bush).sprites = LevelScreen.Sprites(1);
        s.Hide("Axe", "Snake1", "Snake2", "PlayerXia");
        s.Obj("SnakeEnd");
        return s[bush];
    }

    [Fact]
    public void TheThirdTapOnTheThirdBushShowsTheAxe()
    {
        var bush = Open("Bosk3");
        World.Click(bush);
        World.Click(bush);
        // Two taps are not enough; the axe shows on the third.
        Assert.False(s.Active("Axe"));
        World.Click(bush);

        Assert.True(s.Active("Axe"));
        Assert.True(s.ui.isGameStart);
    }

    [Fact]
    public void TheThirdTapOnTheFirstBushLetsTheSnakeOut()
    {
        var bush = Open("Bosk1");
        for (int i = 0; i < 3; i++) World.Click(bush);
        Assert.True(s.Active("Snake2") && !s.Active("Snake1"));
        World.Seconds(2.1f);

        Assert.True(s.Active("PlayerXia") && s.Lost);
    }
}
