/*
 * On level 18, each pair of Right clicks locks input for a while. After two pairs, Stone2 sits at
 * StoneDown2's height without a loss. The next click loses and sets the PlayerPrefs key to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class StoneMoveTests : WorldTest
{
    [Fact]
    public void ThirdPushLoses()
    {
        var s = LevelScreen.Open(18);
        var move = s.Add<StoneMove>("StoneMove");
        move.rightBtn = s.Add<Button>("Right");
        move.sprites = LevelScreen.Sprites(1);
        s.Hide("Stone1", "Stone2", "Stone3", "StoneDown1", "StoneDown2", "StoneDown3");
        // StoneDown2 at y -50 is the mark that the later Stone2 check compares against (below
        // -49).
        s["StoneDown2"].transform.position = new Vector3(0, -50, 0);
        World.Frame();
        for (int i = 0; i < 2; i++)
        {
            World.Click(s["Right"]);
            World.Click(s["Right"]);
            Assert.False(s.ui.isGameStart);
            World.Seconds(2.6f);
        }
        Assert.True(s["Stone2"].transform.position.y < -49 && s.ui.isGameStart && !s.Lost);
        World.Click(s["Right"]);
        World.Seconds(3.1f);
        Assert.True(s.Lost);
        Assert.Equal(1, PlayerPrefs.GetInt("失败之马尾妹墓地"));
    }
}
