using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class MatchTests : WorldTest
{
    LevelScreen s;
    Match match;

    void Make(bool brick, bool have)
    {
        s = LevelScreen.Open(3);
        match = s.Add<Match>("Match");
        match.brick3 = s["Brick3"];
        match.brick3.SetActive(brick);
        match.sprite = new Sprite("s");
        match.images = new[] { s.Add<Image>("Icon") };
        if (have) match.images[0].sprite = match.sprite;
        match.prop = LevelScreen.MakeProp(20111);
        match.failSp = new Sprite("fail");
        s["PlayerTake"].AddComponent<Animator>().enabled = false;
        s.Hide("PlayerTake", "PlayerTakeNo", "PlayerDown2", "Teacher");
        s.Obj("TeacherEnd");
        match.Action();
    }

    [Fact]
    public void WithTheBrickMovedTheTorchIsTaken()
    {
        Make(true, false);
        Assert.True(s.Active("PlayerTake"));
        World.Seconds(1.1f);
        Assert.False(s.Active("PlayerTake"));
        Assert.Equal(1, s.Count(20111));
        Assert.True(s["Match"] == null);
    }

    [Fact]
    public void WithTheBrickInPlaceTheTorchIsOutOfReach()
    {
        Make(false, false);
        Assert.True(s.Active("PlayerTakeNo"));
        World.Seconds(1.1f);
        Assert.False(s.Active("PlayerTakeNo"));
        Assert.Equal(0, s.Count(20111));
    }

    [Fact]
    public void GrabbingWithThatSpriteInTheImagesFails()
    {
        Make(true, true);
        Assert.True(s["PlayerTake"].GetComponent<Animator>().enabled);
        World.Seconds(4);
        Assert.True(s.Active("PlayerDown2"));
        Assert.True(s.Lost);
        Assert.Equal(0, s.Count(20111));
    }
}
