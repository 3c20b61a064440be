/*
 * Checks what winning, losing and the end-of-level buttons do: the saved completion and max-level
 * keys, which achievement marker shows, the result panel's timing, and the reloads or scene
 * changes for Next, Reset and Back. Known is set to 1 before use so it counts as already earned.
 * Fresh is never set, so completing or failing with it writes it as 1. Further facts cover the
 * share text, the D-key save wipe and how the CanvasGroup and raycast helpers gate clicks.
 */
using admob;
using UnityEngine;
using UnityStub;
using Xunit;

public class OutcomeTests : WorldTest
{
    /// <summary>
    /// Both names double as PlayerPrefs keys.
    /// </summary>
    const string Known = "变色龙", Fresh = "失败之倒塌";

    [Fact]
    public void CompletingSavesProgressAndShowsTheNewBadge()
    {
        // Max level 5 with level 5 open means completing it raises the saved max to 6.
        PlayerPrefs.SetInt("XLYcurrenMaxLevel", 5);
        var s = LevelScreen.Open(5);
        PlayerPrefs.SetInt(Known, 1);
        var image = new Sprite("win");
        s.ui.GameCompelete(1, image, Fresh, new Sprite("little"), Known);
        // The default of 9 proves XLY5Complete was written, as 0, on this first completion.
        Assert.Equal(0, PlayerPrefs.GetInt("XLY5Complete", 9));
        Assert.Equal(6, PlayerPrefs.GetInt("XLYcurrenMaxLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt(Fresh));
        // Fresh, passed before the little sprite, is new, so successIsNew shows. Known, passed
        // after the sprite, is already saved, so the little achievement stays hidden.
        Assert.True(s.ui.successIsNew.activeSelf);
        Assert.False(s.ui.successLittleAchievement.activeSelf);
        World.Seconds(0.45f);
        // The win state arrives between 0.45 and 0.55 seconds.
        Assert.False(s.Won);
        World.Seconds(0.1f);
        Assert.True(s.Won);
        Assert.Same(image, s.ui.gameCompleteImage.sprite);
        World.Seconds(0.55f);
        // By 1.1 seconds in total the success panel has scaled up to one.
        Assert.Equal(Vector3.one, s.ui.SuccessPanel.transform.localScale);
    }

    [Fact]
    public void LastLevelReplayThenNextOpensOver()
    {
        var s = LevelScreen.Open(24);
        // Level 24 is already complete, so the replay keeps XLY24Complete at 1 and leaves the
        // max-level key unwritten.
        PlayerPrefs.SetInt("XLY24Complete", 1);
        PlayerPrefs.SetInt(Known, 1);
        s.ui.GameCompelete(1, null, Known);
        World.Seconds(0.55f);
        Assert.True(s.Won);
        Assert.False(s.ui.successIsNew.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("XLY24Complete"));
        Assert.Equal(24, GameManager.Instance.currenMaxLevel);
        Assert.False(PlayerPrefs.HasKey("XLYcurrenMaxLevel"));
        // Next after level 24 opens the over screen, sets isOver to 0 and leaves the current level
        // at 24.
        s.ui.Next();
        World.Frame();
        Assert.True(s.ui.over.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("isOver", 9));
        Assert.Equal(24, PlayerPrefs.GetInt("XLYCurrentLevel"));
    }

    [Fact]
    public void FailingShowsOnlyTheNewLittleAchievement()
    {
        var s = LevelScreen.Open(5);
        PlayerPrefs.SetInt(Known, 1);
        var little = new Sprite("little");
        s.ui.GameOver(1, new Sprite("lost"), Known, little, Fresh);
        // Known is the main name here and is already saved, so failedIsNew stays hidden. Fresh is
        // the little one and is new, so its image shows.
        Assert.False(s.ui.failedIsNew.activeSelf);
        Assert.True(s.ui.failLittleAchievement.activeSelf);
        Assert.Same(little, s.ui.failLittleAchievementImage.sprite);
        Assert.Equal(1, PlayerPrefs.GetInt(Fresh));
        World.Seconds(0.55f);
        Assert.True(s.Lost && !s.Won);
        Assert.Equal("lost", s.ui.gameOverImage.sprite.name);
        Assert.Equal("GameOver", SoundManager.Instance.bgm.clip.name);
        Assert.Equal(2, AdmobInterface.instance.AdOnFial);
    }

    [Fact]
    public void NextSavesTheFollowingLevelAndReloads()
    {
        var s = LevelScreen.Open(5);
        var old = s.ui;
        s.ui.Next();
        World.Frame();
        // Next reloads the screen: the old UI is destroyed and the new one opens at level 6.
        Assert.True(old == null);
        Assert.Equal(6, PlayerPrefs.GetInt("XLYCurrentLevel"));
        Assert.Equal(6, s.ui.currentLevel);
    }

    [Fact]
    public void ShareResetAndBackToTheLevelChoice()
    {
        var s = LevelScreen.Open(5);
        s.ui.OnShare();
        Assert.Equal("Escape with me", GameManager.Instance.GetComponent<NativeShare>().sharedText);
        var old = s.ui;
        s.ui.Reset();
        World.Frame();
        Assert.True(old == null);
        Assert.Equal(5, s.ui.currentLevel);
        s.ui.OnBackBtn();
        World.Frame();
        Assert.Equal("StartGame", World.ActiveScene);
        Assert.Equal("ChoicePanel", PlayerPrefs.GetString("OpenPanel"));
    }

    [Fact]
    public void DKeyWipesSavesOnlyWhileInputIsOpen()
    {
        var s = LevelScreen.Open(5);
        // D leaves the saves alone while input is closed and deletes them, including
        // XLYCurrentLevel, once it is open.
        s.ui.isGameStart = false;
        World.KeyDown(KeyCode.D);
        World.Frame();
        Assert.True(PlayerPrefs.HasKey("XLYCurrentLevel"));
        s.ui.isGameStart = true;
        World.KeyDown(KeyCode.D);
        World.Frame();
        Assert.False(PlayerPrefs.HasKey("XLYCurrentLevel"));
    }

    [Fact]
    public void ImagesAndRaycastsDecideWhatAClickReaches()
    {
        var s = LevelScreen.Open(5);
        GameObject picture = s["Picture"];
        var group = picture.AddComponent<CanvasGroup>();
        int clicks = 0;
        picture.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(() => clicks++);
        // Four clicks are made and two get through. CloseImage and CloseImageRaycast each block
        // the click after them, and the matching Open calls restore clicks, leaving clicks at 2
        // and alpha back at 1.
        s.ui.CloseImage(group);
        World.Click(picture);
        s.ui.OpenImage(group);
        World.Click(picture);
        s.ui.CloseImageRaycast(picture);
        World.Click(picture);
        s.ui.OpenImageRaycast(picture);
        World.Click(picture);
        Assert.Equal(2, clicks);
        Assert.Equal(1, group.alpha);
        s.ui.ClosePanel(picture);
        Assert.False(picture.activeSelf);
    }
}
