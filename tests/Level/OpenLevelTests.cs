/*
 * Checks the level opening: a load panel for about the first second, then the title, arrows,
 * background reset and the player's walk-in. Levels 23 and 22 have their own variants, and a
 * separate fact follows the path taken when First is missing. The last fact checks that the arrows
 * slide the background between imagePosition entries only while isGameStart is true, while
 * ChangeBgPosition moves it regardless.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class OpenLevelTests : WorldTest
{
    [Fact]
    public void LevelLoadsAfterASecondAndWalksInAlongX()
    {
        var s = LevelScreen.Open(5, false);
        s.Hide("PlayerTurn");
        // The background starts offset at -500 so the reset to zero shows.
        s.scene.bg.transform.localPosition = new Vector3(-500, 0, 0);
        World.Seconds(0.5f);
        Assert.False(s.panel.activeSelf);
        Assert.True(s.ui.loadPanel.activeSelf);
        // By 2.2 seconds in total the title, arrows and player are set up.
        World.Seconds(1.7f);
        Assert.Equal("Level 5", s.ui.levelText.text);
        // On the first view only the right arrow is shown.
        Assert.True(s.ui.rightBtn.activeSelf && !s.ui.leftBtn.activeSelf);
        Assert.False(s.ui.loadPanel.activeSelf || s.ui.gamePanelArray[4].activeSelf);
        Assert.True(s.panel.activeSelf);
        Assert.Equal(Vector3.zero, s.scene.bg.transform.localPosition);
        // Player is expected at x = 300 but hidden, with PlayerTurn shown in its place.
        Assert.Equal(300, s["Player"].transform.position.x, 3);
        Assert.False(s.Active("Player"));
        Assert.True(s.Active("PlayerTurn") && s.ui.isGameStart);
    }

    [Fact]
    public void ChineseTitleAndLevel23WalksAlongY()
    {
        // Chinese system language switches the title to its Chinese format.
        Application.systemLanguage = SystemLanguage.Chinese;
        var s = LevelScreen.Open(23, false);
        s["PlayerTurn"].transform.position = new Vector3(300, 200, 0);
        World.Seconds(2.1f);
        Assert.Equal("第23关", s.ui.levelText.text);
        // Level 23 walks along y: the player ends at PlayerTurn's y of 200 with x at 0.
        Assert.Equal(new Vector3(0, 200, 0), s["Player"].transform.position);
        Assert.True(s.ui.isGameStart);
    }

    [Fact]
    public void NoFirstOpensTheIntroWithoutTitleOrArrows()
    {
        var s = LevelScreen.Open(5, false);
        PlayerPrefs.DeleteKey("First");
        // Reset after First is deleted starts intro level 0 instead of level 5.
        s.ui.Reset();
        World.Seconds(1.1f);
        Assert.Equal(0, s.ui.currentLevel);
        Assert.False(s.ui.title.activeSelf || s.ui.levelText.gameObject.activeSelf);
        Assert.False(s.ui.rightBtn.activeSelf || s.ui.leftBtn.activeSelf);
        Assert.True(s.ui.gamePanelArray[0].activeSelf);
        Assert.False(s.panel.activeSelf || s.ui.isGameStart);
    }

    [Fact]
    public void Level22PlaysTheSonSequence()
    {
        var s = LevelScreen.Open(22, false);
        s.Hide("SonRun", "SonTake", "SonDown", "PlayerXia", "PlayerTurn");
        // SonRun shows by 2.5 seconds, and SonTake and PlayerTurn show four seconds later.
        World.Seconds(2.5f);
        Assert.True(s.Active("SonRun"));
        World.Seconds(4);
        Assert.True(s.Active("SonTake") && s.Active("PlayerTurn"));
        Assert.False(s.Active("SonDown") || s.Active("PlayerXia") || s.Active("Player"));
        Assert.True(s.ui.isGameStart);
    }

    [Fact]
    public void ArrowsSlideTheViewOnlyWhileInputIsOpen()
    {
        var s = LevelScreen.Open(5);
        var bg = s.scene.bg.transform;
        s.ui.OnRight();
        World.Seconds(0.25f);
        Assert.Equal(s.ui.imagePosition[1], bg.localPosition);
        Assert.True(s.ui.leftBtn.activeSelf && !s.ui.rightBtn.activeSelf);
        s.ui.OnLeft();
        World.Seconds(0.25f);
        Assert.Equal(Vector3.zero, bg.localPosition);
        Assert.True(s.ui.rightBtn.activeSelf && !s.ui.leftBtn.activeSelf);
        s.ui.isGameStart = false;
        s.ui.OnRight();
        World.Seconds(0.25f);
        Assert.Equal(Vector3.zero, bg.localPosition);
        // ChangeBgPosition(3) is expected to land on imagePosition[1], and it moves the background
        // even while input is closed.
        s.ui.ChangeBgPosition(3);
        World.Seconds(0.25f);
        Assert.Equal(s.ui.imagePosition[1], bg.localPosition);
    }
}
