/*
 * Covers both outcomes of using item 20120 on the level 20 Clound, decided by whether Stick is
 * active. Open gives CloundNormal a CanvasGroup, because the prop fades it to alpha 0, and hides
 * what each branch shows. With the stick, a later use of item 20125 clears the sky and stops bgm2.
 * Without it, the player is struck and the level is lost with its achievement key set to 1.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class CloundTests : WorldTest
{
    LevelScreen s;
    Clound cloud;

    void Open(bool stick)
    {
        s = LevelScreen.Open(20);
        cloud = s.Add<Clound>("Clound");
        cloud.sprite = new Sprite("dead");
        s["CloundNormal"].AddComponent<CanvasGroup>();
        s["Stick"].SetActive(stick);
        s.Obj("StoneLeft");
        s.Obj("Stone3");
        s.Obj("LightEndSuccess");
        s.Obj("LightEndFail");
        s.Hide("CloundBad", "Lightning", "StoneBreak", "PlayerDian", "Stone3Lie", "Sun2", "CloundGood");
        s.Give(20120);
    }

    [Fact]
    public void WithTheStickTheLightningBreaksTheStoneThenTheSunClearsTheSky()
    {
        Open(true);
        s.Use(20120, cloud.EnterAction);
        Assert.Equal(0, s["CloundNormal"].GetComponent<CanvasGroup>().alpha);
        Assert.True(s.Active("CloundBad"));
        World.Seconds(2.1f);
        Assert.True(!s.Active("StoneLeft") && s.Active("StoneBreak"));
        // bgm2 is started here so the later isPlaying check shows that using 20125 stopped it, not
        // that it never played.
        SoundManager.Instance.bgm2.Play();
        s.Give(20125);
        s.Use(20125, cloud.EnterAction);

        // Using 20125 lays Stone3 down, shows Sun2 and swaps CloundBad for CloundGood, without
        // losing.
        Assert.True(!s.Active("Stone3") && s.Active("Stone3Lie") && s.Active("Sun2"));
        Assert.True(s.Active("CloundGood") && !s.Active("CloundBad"));
        Assert.False(SoundManager.Instance.bgm2.isPlaying);
        Assert.False(s.Lost);
    }

    [Fact]
    public void WithoutTheStickTheLightningStrikesThePlayer()
    {
        Open(false);
        s.Use(20120, cloud.EnterAction);
        // Input is off from the moment the item is used until the strike has played out.
        Assert.False(s.ui.isGameStart);
        World.Seconds(3.1f);

        Assert.True(s.Active("PlayerDian") && !s.Active("PlayerTurn") && !s.Active("StoneBreak"));
        Assert.True(s.Lost);
        Assert.Equal(1, PlayerPrefs.GetInt("失败之白骨人"));
    }
}
