/*
 * Checks the launch path: whichever scene is launched first, the game goes through Init to
 * StartGame, reads the saved max level and sound setting, and here ends on the English data at tip
 * group index 2. Without saved progress the max level is 24 and sound is on.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class LaunchTests : WorldTest
{
    [Fact]
    public void AnyFirstSceneGoesThroughInitToStartGameWithTheManagersAlive()
    {
        PlayerPrefs.SetInt("XLYcurrenMaxLevel", 7);
        PlayerPrefs.SetInt("Sound", 0);
        Launcher.Launch("StartGame");
        World.Frames(3);

        Assert.Equal("StartGame", World.ActiveScene);
        Assert.Equal(7, GameManager.Instance.currenMaxLevel);
        Assert.Equal("StartPanel", PlayerPrefs.GetString("OpenPanel"));
        Assert.Equal(0, SoundManager.Instance.bgm.volume);
        Assert.Equal(2, GameManager.Instance.tipDataAll.tipDataAll.IndexOf(GameManager.Instance._TipDataGrounp));
        Assert.Equal("AchievementsEN", AchievementManager.Instance._AchievementGrounp.name);
        Assert.Equal("ItemsEN", ItemManager.Instance._itemGrounp.name);
        Assert.Equal("Level ", LocalizationManager.Instance.GetValue("Level"));
    }

    [Fact]
    public void UnsetProgressOpensAllLevelsAndSoundIsOn()
    {
        Launcher.Launch("Init");
        World.Frame();

        // 24 is every level, the four pages of six in the level choice.
        Assert.Equal(24, GameManager.Instance.currenMaxLevel);
        Assert.Equal(1, SoundManager.Instance.effect.volume);
    }
}
