/*
 * Covers three interactions with the level 4 door. Action completes the level. Action2 opens the
 * door only once item 20109 has unlocked it. Using item 20106 plays PlayerHold and then PlayerDown
 * and loses. Open sets the achievement name and puts the lock in its closed state.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class DoorTests : WorldTest
{
    LevelScreen s;
    Door door;

    void Open()
    {
        s = LevelScreen.Open(4);
        door = s.Add<Door>("Door");
        door.achievementName = "成功之门";
        s.Obj("LockClose");
        s.Hide("LockOpen", "DoorOpen", "PlayerHold", "PlayerDown");
    }

    [Fact]
    public void WalkingThroughTheDoorCompletesTheLevel()
    {
        Open();
        door.Action();
        World.Seconds(1);

        Assert.True(s.Won && s.ui.successIsNew.activeSelf);
        // The key is read with a default of -1, so reading 0 proves it was written rather than
        // absent.
        Assert.Equal(0, PlayerPrefs.GetInt("XLY4Complete", -1));
        Assert.Equal(1, PlayerPrefs.GetInt("成功之门"));
    }

    [Fact]
    public void TheDoorOpensOnlyAfterTheKeyUnlocksIt()
    {
        Open();
        // Before the key is used, Action2 leaves DoorOpen hidden.
        door.Action2();
        Assert.False(s.Active("DoorOpen"));
        s.Give(20109);
        s.Use(20109, door.EnterAction);
        Assert.True(s.Active("LockOpen") && !s.Active("LockClose"));
        door.Action2();

        Assert.True(s.Active("DoorOpen"));
    }

    [Fact]
    public void PullingTheDoorWithTheRopeIsFatal()
    {
        Open();
        s.Give(20106);
        s.Use(20106, door.EnterAction);
        Assert.True(s.Active("PlayerHold"));
        World.Seconds(3.1f);

        Assert.True(!s.Active("PlayerHold") && s.Active("PlayerDown"));
        Assert.True(s.Lost);
    }
}
