/*
 * Drives the Sword prop on level 21. Action puts the 20165 prop into the pack. ActionS21 breaks
 * Stone1 on the third call, and a further call then gives 20165 and removes the Sword. The last
 * test makes four calls with no wait between them and still expects Stone1 broken.
 */
using UnityStub;
using Xunit;

public class SwordTests : WorldTest
{
    LevelScreen s;
    Sword sword;

    void Open(params string[] names)
    {
        s = LevelScreen.Open(21);
        sword = s.Add<Sword>("SwordArea");
        sword.prop = LevelScreen.MakeProp(20165);
        s.Hide(names);
    }

    [Fact]
    public void ActionPutsSwordInPack()
    {
        Open("PlayerBa");
        s.Obj("Sword");
        sword.Action();
        World.Seconds(1.1f);
        Assert.Equal(1, s.Count(20165));
        Assert.True(!s.Active("Sword") && s.ui.isGameStart && s.Active("PlayerTurn"));
    }

    [Fact]
    public void ThirdActionS21BreaksStone1ThenSwordIsTaken()
    {
        Open("PlayerBa", "Plume", "PlumeEnd", "Stone1Sui");
        s.Obj("Stone1");
        // Two calls 2.1 seconds apart leave Plume hidden and Stone1 unbroken.
        for (int i = 0; i < 2; i++)
        {
            sword.ActionS21();
            World.Seconds(2.1f);
        }
        Assert.False(s.Active("Plume"));
        sword.ActionS21();
        World.Seconds(2.6f);
        Assert.True(s.Active("Stone1Sui") && !s.Active("Stone1"));
        Assert.Equal(0, s.Count(20165));
        // This call after the break gives the sword, and one frame later the component is gone.
        sword.ActionS21();
        World.Frame();
        Assert.Equal(1, s.Count(20165));
        Assert.True(sword == null);
    }

    [Fact]
    public void QuickStrikesStillBreakStone1OnTheThird()
    {
        Open("PlayerBa", "Plume", "PlumeEnd", "Stone1Sui");
        s.Obj("Stone1");
        for (int i = 0; i < 4; i++)
            sword.ActionS21();
        World.Seconds(2.6f);
        Assert.True(s.Active("Stone1Sui") && !s.Active("Stone1"));
    }
}
