/*
 * Covers taking the torch from the level 3 Match prop. Make sets two inputs: whether Brick3 is
 * active and whether item 20111 stays in the pack. With the brick moved and no torch held, the
 * torch is taken. With the brick in place, it is out of reach. With a torch already held, the
 * player falls and loses, unless that torch was first used up in the fire.
 */
using System.Linq;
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
        // images holds every pack grid icon, in grid order.
        match.images = s.pack.itemGrids.Select(g => g.icon).ToArray();
        s.Give(20111);
        // sprite is copied from the first icon right after Give(20111), before the item may be
        // removed again.
        match.sprite = match.images[0].sprite;
        if (!have) s.pack.RemveItem(20111);
        match.prop = LevelScreen.MakeProp(20111);
        match.failSp = new Sprite("fail");
        // The Animator starts disabled, so the held-torch test can see Action enable it.
        s["PlayerTake"].AddComponent<Animator>().enabled = false;
        s.Hide("PlayerTake", "PlayerTakeNo", "PlayerDown2", "Teacher");
        s.Obj("TeacherEnd");
    }

    [Fact]
    public void WithTheBrickMovedTheTorchIsTaken()
    {
        Make(true, false);
        match.Action();
        Assert.True(s.Active("PlayerTake"));
        World.Seconds(1.1f);
        Assert.False(s.Active("PlayerTake"));
        Assert.Equal(1, s.Count(20111));
        // s["Match"] reading null shows that the prop object was destroyed after being taken.
        Assert.True(s["Match"] == null);
    }

    [Fact]
    public void WithTheBrickInPlaceTheTorchIsOutOfReach()
    {
        Make(false, false);
        match.Action();
        Assert.True(s.Active("PlayerTakeNo"));
        World.Seconds(1.1f);
        Assert.False(s.Active("PlayerTakeNo"));
        Assert.Equal(0, s.Count(20111));
    }

    [Fact]
    public void GrabbingWhileHoldingATorchFails()
    {
        Make(true, true);
        match.Action();
        Assert.True(s["PlayerTake"].GetComponent<Animator>().enabled);
        World.Seconds(4);
        Assert.True(s.Active("PlayerDown2"));
        Assert.True(s.Lost);
    }

    [Fact]
    public void ATorchUsedUpInTheFireNoLongerCounts()
    {
        Make(true, true);
        var fire = s.Add<Fire>("Fire");
        s.Hide("FireNo");
        // Feeding the held 20111 to the fire consumes it, so Action then takes the torch without a
        // loss. The final count of 1 is the newly taken torch.
        s.Use(20111, fire.EnterAction);
        match.Action();
        World.Seconds(4);

        Assert.False(s.Lost);
        Assert.Equal(1, s.Count(20111));
    }
}
