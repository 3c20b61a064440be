/*
 * Drives the Rope prop on level 4 through its action methods and item entries, checking shown
 * objects, pack counts, alpha and losses. Open adds a CanvasGroup and a Prop with id 20113 to the
 * rope object; that id is the one the Action4 and ActionS5 tests count.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class RopeTests : WorldTest
{
    LevelScreen s;
    Rope r;

    void Open(params string[] names)
    {
        s = LevelScreen.Open(4);
        r = s.Add<Rope>("RopeArea");
        r.gameObject.AddComponent<CanvasGroup>();
        r.gameObject.AddComponent<Prop>().id = 20113;
        s.Hide(names);
    }

    [Fact]
    public void ActionLoses()
    {
        Open("PlayerUp", "PlayerUpEnd", "PlayerDown", "Teacher", "TeacherEnd");
        r.Action();
        World.Seconds(4.6f);
        Assert.True(s.Active("PlayerDown") && s.Lost);
    }

    [Fact]
    public void Action4TakesClothAndLosesByFire()
    {
        Open("ClothFan", "Fire", "PlayerXia", "ClothFire");
        var cloth = s.Add<CanvasGroup>("Cloth");
        r.Action4();
        Assert.Equal(1, s.Count(20113));
        Assert.Equal(0, cloth.alpha);
        Assert.True(s.Active("ClothFan") && s.ui.isGameStart);
        s["Fire"].SetActive(true);
        r.Action4();
        World.Seconds(2.6f);
        Assert.True(s.Lost);
    }

    [Fact]
    public void ActionS4Loses()
    {
        Open("PlayerDiao");
        r.ActionS4();
        World.Seconds(0.6f);
        Assert.True(s.Active("PlayerDiao") && s.Lost);
    }

    [Fact]
    public void Item20112HangsRope()
    {
        Open("ShengZi", "Area");
        s.Give(20112);
        s.Use(20112, r.EnterAction);
        // Adding the count and the alpha checks that both are zero in one assertion.
        Assert.Equal(0, s.Count(20112) + r.GetComponent<CanvasGroup>().alpha);
        Assert.True(s.Active("ShengZi") && s.Active("Area"));
    }

    [Fact]
    public void ActionS5TiesTwo20103ElseTakesRope()
    {
        // n runs 1 and 2. With one 20103, the rope's 20113 goes into the pack and the 20103 stays.
        // With two, both 20103 are used and 20130 is given. In both rounds the Rope object is gone
        // a frame later.
        for (int n = 1; n < 3; n++)
        {
            Open();
            r.prop = LevelScreen.MakeProp(20130);
            r.rope = s["Rope"];
            for (int i = 0; i < n; i++) s.Give(20103);
            r.ActionS5();
            World.Frame();
            Assert.Equal(n - 1, s.Count(20130));
            Assert.Equal(2 - n, s.Count(20113));
            Assert.Equal(2 - n, s.Count(20103));
            Assert.True(s["Rope"] == null);
        }
    }

    [Fact]
    public void EachS15ItemReplacesRope()
    {
        Open("RopeAndVine", "RopeAndAxe", "RopeAndGuan");
        foreach (int id in new[] { 20145, 20119, 20147 })
        {
            // Rope is switched back on before each item, so each of the three ids is checked
            // against an active rope.
            s["Rope"].SetActive(true);
            s.Give(id);
            s.Use(id, r.EnterActionS15);
            Assert.False(s.Active("Rope"));
        }
        Assert.True(s.Active("RopeAndVine") && s.Active("RopeAndAxe") && s.Active("RopeAndGuan"));
        Assert.Equal(0, s.Count(20145) + s.Count(20119) + s.Count(20147));
    }
}
