/*
 * Exercises the Rattan prop on level 9 through its action methods and its item entry. Checks shown
 * objects, raycast targets, CanvasGroup alpha and losses. Open gives the Rattan object a
 * CanvasGroup and hides the names each test starts without.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class RattanTests : WorldTest
{
    LevelScreen s;
    Rattan r;

    void Open(params string[] names)
    {
        s = LevelScreen.Open(9);
        r = s.Add<Rattan>("Rattan");
        r.gameObject.AddComponent<CanvasGroup>();
        s.Hide(names);
    }

    [Fact]
    public void ActionFeedsMonkeyAndFreesStick()
    {
        Open("CirrusLeftDown", "Banana", "MonkeyRight", "MonkeyMid", "MonkeyEat", "StickStart", "StickEnd");
        var stick = s["StickStart"].GetComponent<Image>();
        // raycastTarget is set false first, so the final check proves the action turned it back
        // on.
        stick.raycastTarget = false;
        r.Action();
        World.Seconds(4.1f);
        Assert.True(!s.Active("Banana") && s.Active("MonkeyEat") && stick.raycastTarget);
    }

    [Fact]
    public void ThirdAction2DropsStoneAndLoses()
    {
        Open("CirrusRightDown", "StoneBig", "StoneBigEnd", "Teacher", "TeacherEnd");
        s.Add<CanvasGroup>("CirrusRight");
        // StoneBig, hidden by Open, must still be hidden after three calls, and the loss is
        // checked only 4.6 seconds after the fourth call.
        r.Action2();
        r.Action2();
        World.Seconds(1.1f);
        r.Action2();
        World.Seconds(1.1f);
        Assert.False(s.Active("StoneBig"));
        r.Action2();
        World.Seconds(4.6f);
        Assert.True(s.Lost);
    }

    [Fact]
    public void Item20122CutsVineAnd20123Loses()
    {
        Open("CirrusBad", "Road");
        var good = s.Add<CanvasGroup>("CirrusGood");
        s["Road"].GetComponent<Image>().raycastTarget = false;
        // Item 20122 sets CirrusGood's alpha to 0, shows CirrusBad and makes Road clickable.
        // Further objects are hidden before 20123 is tried and expected to lose.
        s.Give(20122);
        s.Use(20122, r.EnterAction);
        Assert.Equal(0, good.alpha);
        Assert.True(s.Active("CirrusBad") && s["Road"].GetComponent<Image>().raycastTarget);
        s.Hide("PlayerTake", "PlayerTake2", "Teacher", "TeacherEnd");
        s.Give(20123);
        s.Use(20123, r.EnterAction);
        World.Seconds(2.6f);
        Assert.True(s.Lost);
    }

    [Fact]
    public void FourthActionS9Loses()
    {
        Open("Cirrus", "Rubblish", "RubblishEnd", "BlueChong", "ChangHand", "SnakeWei", "SnakeTurn", "SnakeEnd", "PlayerXia");
        // Three calls spaced 1.1 seconds apart show ChangHand without a loss, and the loss follows
        // the fourth call.
        for (int i = 0; i < 3; i++)
        {
            r.ActionS9();
            World.Seconds(1.1f);
        }
        Assert.True(s.Active("ChangHand") && !s.Lost);
        r.ActionS9();
        World.Seconds(2.1f);
        Assert.True(s.Lost);
    }
}
