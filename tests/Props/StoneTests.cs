/*
 * Tests the Stone prop's per-level action and item-entry methods across levels 8, 17, 19, 21, 23
 * and 24. Open builds the requested level, wires three sprites and a 20160 prop and hides the
 * given names. Tests that call Open again get a fresh screen for their second case.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class StoneTests : WorldTest
{
    LevelScreen s;
    Stone st;

    void Open(int level, params string[] names)
    {
        s = LevelScreen.Open(level);
        st = s.Add<Stone>("Stone");
        st.sprites = LevelScreen.Sprites(3);
        st.prop = LevelScreen.MakeProp(20160);
        s.Hide(names);
    }

    [Fact]
    public void ActionS19WinsOnlyWithoutCrocodile()
    {
        var names = new[] { "PlayerRun", "PlayerRunMid", "PlayerRunEnd", "CrocodileZhang", "CrocodileEat" };
        Open(19, names);
        // Crocodile's alpha of 0 gives the win. The second round leaves the new CanvasGroup's
        // alpha unset and expects CrocodileEat and a loss.
        s.Add<CanvasGroup>("Crocodile").alpha = 0;
        st.ActionS19();
        World.Seconds(2.6f);
        Assert.True(s.Won);
        Assert.Equal(1, PlayerPrefs.GetInt("鳄鱼与小蓝鸟（小成就）"));

        Open(19, names);
        s.Add<CanvasGroup>("Crocodile");
        st.ActionS19();
        World.Seconds(2.1f);
        Assert.True(s.Active("CrocodileEat") && s.Lost);
    }

    [Fact]
    public void Item20158WorksOnlyAfter20159ShowsPao()
    {
        Open(19, "PlayerTakeBang", "RiverStone", "RiverStoneEnd", "Pao");
        s.Give(20158);
        s.Give(20159);
        // 20158 alone is refused. After 20159 shows Pao, 20158 is taken and 20160 is given.
        s.Use(20158, st.EnterAction);
        Assert.Equal(1, s.Count(20158));
        s.Use(20159, st.EnterAction);
        World.Seconds(1.1f);
        Assert.True(s.Active("Pao") && s.ui.isGameStart);
        s.Use(20158, st.EnterAction);
        Assert.Equal(0, s.Count(20158));
        Assert.Equal(1, s.Count(20160));
    }

    [Fact]
    public void ActionS24Wins()
    {
        Open(24, "StoneEnd", "PlayerYun", "Lan1", "Lan2", "Lan3", "SonStand", "SonDown");
        st.ActionS24();
        Assert.False(s.ui.isGameStart);
        World.Seconds(2.5f);
        Assert.True(s.Active("SonDown") && s.Won);
    }

    [Fact]
    public void ActionS8LosesOnStone3WinsAfterStone3Lie()
    {
        // First round: with Stone3 shown, the action loses. Second round: with Stone3 hidden and
        // Stone3Lie shown, the first call only hides Stone3Lie and the second call wins.
        Open(8, "PlayerHold", "PlayerDown");
        s.Obj("Stone3");
        st.ActionS8();
        World.Seconds(2.6f);
        Assert.True(s.Lost);

        Open(8, "Stone3");
        s.Obj("Stone3Lie");
        st.ActionS8();
        Assert.True(!s.Active("Stone3Lie") && s.ui.isGameStart);
        st.ActionS8();
        World.Seconds(0.6f);
        Assert.True(s.Won);
    }

    [Fact]
    public void Item20174ShowsStoneJian()
    {
        Open(23, "PlayerTake", "StoneJian");
        s.Give(20174);
        s.Use(20174, st.EnterActionS23);
        World.Seconds(1.1f);
        Assert.True(s.Active("StoneJian") && s.ui.isGameStart);
    }

    [Fact]
    public void ActionS21SlidesToAndFro()
    {
        Open(21, "Stone2", "Stone2EndPos", "PaoLeft", "PaoRight", "Stone2StartPos");
        // Stone2EndPos is at x -100. Two quick calls and 1.1 seconds leave Stone2 near -100 with
        // PaoLeft; a third call returns it to x 0 with PaoRight instead.
        s["Stone2EndPos"].transform.position = new Vector3(-100, 0, 0);
        st.ActionS21("Stone2");
        st.ActionS21("Stone2");
        World.Seconds(1.1f);
        Assert.True(s["Stone2"].transform.position.x < -99 && s.Active("PaoLeft"));
        st.ActionS21("Stone2");
        World.Seconds(1.1f);
        Assert.True(s["Stone2"].transform.position.x == 0 && s.Active("PaoRight") && !s.Active("PaoLeft"));
    }

    [Fact]
    public void Item20155SeatsMuscleMen()
    {
        Open(17, "MuscleMenPa2", "Stone4", "BlueYu", "BlueYuEnd", "MuscleMenSit");
        s.Obj("MuscleMenPa");
        s.Give(20155);
        s.Use(20155, st.EnterActionS17);
        // Stone4 shows at once, and MuscleMenSit follows within 1.6 seconds.
        Assert.True(s.Active("Stone4"));
        World.Seconds(1.6f);
        Assert.True(s.Active("MuscleMenSit") && !s.Active("MuscleMenPa2"));
    }
}
