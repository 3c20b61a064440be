/*
 * Uses item 20106 on the level 17 muscle man, which shows Stone2 with input off. Stone2End is
 * placed at y = -300. After 3.1 seconds Stone2 is hidden, the level is lost and its achievement
 * key is present.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class MuscleMenTests : WorldTest
{
    [Fact]
    public void TheStoneCrushesTheMuscleMan()
    {
        var s = LevelScreen.Open(17);
        var men = s.Add<MuscleMen>("MuscleMen");
        men.sprites = LevelScreen.Sprites(1);
        s.Hide("Stone2");
        s["Stone2End"].transform.position = new Vector3(0, -300, 0);
        s.Give(20106);
        s.Use(20106, men.EnterAction);
        Assert.True(s.Active("Stone2"));
        Assert.False(s.ui.isGameStart);
        World.Seconds(3.1f);
        Assert.False(s.Active("Stone2"));
        Assert.True(s.Lost);
        Assert.True(PlayerPrefs.HasKey("失败之肌肉男墓地"));
    }
}
