/*
 * Tests the small reusable scene components on a level 2 screen: click, drag, timed-move, toggle
 * and spin pieces, BaseProp's registered-action path, and Scene's close and open calls. The
 * constructor opens a new screen for each test.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class SharedPiecesTests : WorldTest
{
    LevelScreen s;

    public SharedPiecesTests() => s = LevelScreen.Open(2);

    Image Img(string name) => s[name].GetComponent<Image>();

    /// <summary>
    /// Hides the given names, makes Ray unclickable and puts the component on Piece. A test that
    /// later finds Ray clickable has therefore proved the component enabled it.
    /// </summary>
    T Add<T>(params string[] hide) where T : Component
    {
        s.Hide(hide);
        Img("Ray").raycastTarget = false;
        return s.Add<T>("Piece");
    }

    [Fact]
    public void SimpleClickGivesShowsHidesAndGoes()
    {
        var c = Add<SimpleClick>("Show");
        c.showItems = new[] { s["Show"] };
        c.hideItems = new[] { s["Hide"] };
        c.hideRaycasts = new[] { s["NoRay"] };
        c.prop = LevelScreen.MakeProp(20101);
        c.isDestory = true;
        // With isDestory set, the component is expected to be destroyed one frame after the click,
        // which the c == null check reads.
        World.Click(c.gameObject);
        World.Frame();
        Assert.Equal(1, s.Count(20101));
        Assert.True(s.Active("Show") && !s.Active("Hide") && !Img("NoRay").raycastTarget && c == null);
    }

    [Fact]
    public void SimpleDragActsOnlyForItsId()
    {
        var d = Add<SimpleDrag>("Show");
        d.id = 20102;
        d.showItem = new[] { s["Show"] };
        d.hideItem = new[] { s["Hide"] };
        d.showRaycast = new[] { s["Ray"] };
        d.prop = LevelScreen.MakeProp(20103);
        d.isDestory = true;
        d.Object = s["Gone"];
        s.Give(20101);
        s.Give(20102);
        // 20101 is not the drag's id and must change nothing. Only 20102 is consumed, gives 20103
        // and destroys Gone.
        s.Use(20101, d.gameObject);
        Assert.False(s.Active("Show"));
        s.Use(20102, d.gameObject);
        World.Frame();
        Assert.Equal(0, s.Count(20102));
        Assert.Equal(1, s.Count(20103));
        Assert.True(s.Active("Show") && !s.Active("Hide") && Img("Ray").raycastTarget && s["Gone"] == null);
    }

    [Fact]
    public void SimpleAnimationMovesThenSwaps()
    {
        var a = Add<SimpleAnimation>("Show");
        a.pos = s["Pos"].transform;
        // Pos sits at x 50 and timer is 1, so after 1.1 seconds the piece should be at x 50,
        // compared to one decimal place.
        a.pos.position = new Vector3(50, 0, 0);
        a.moveTransform = a.transform;
        a.timer = 1;
        a.showItems = new[] { s["Show"] };
        a.hideItems = new[] { s["Hide"] };
        a.showItemRay = new[] { s["Ray"] };
        a.hideItemRay = new[] { s["NoRay"] };
        a.Move();
        World.Seconds(1.1f);
        Assert.Equal(50, a.transform.position.x, 1);
        Assert.True(s.Active("Show") && !s.Active("Hide") && Img("Ray").raycastTarget && !Img("NoRay").raycastTarget);
    }

    [Fact]
    public void DragEventTakesTheItem()
    {
        var d = Add<DragEvent>();
        s.Give(20101);
        s.Use(20101, d.gameObject);
        Assert.Equal(0, s.Count(20101));
    }

    [Fact]
    public void WindowTogglesBoth()
    {
        var w = Add<Window>("A", "B");
        w.obj1 = s["A"];
        w.obj2 = s["B"];
        // The first call shows both hidden objects and the second hides both again.
        w.Action();
        Assert.True(s.Active("A") && s.Active("B"));
        w.Action();
        Assert.False(s.Active("A") || s.Active("B"));
    }

    [Fact]
    public void RotateSelfSpinsBySpeed()
    {
        // A speed of 30 for one second expects 30 degrees about z, compared at zero decimal
        // places.
        Add<RotateSelf>().speed = 30;
        World.Seconds(1);
        Assert.Equal(30, s["Piece"].transform.eulerAngles.z, 0);
    }

    [Fact]
    public void EnterRegistActionRunsPlayActionEventForItsId()
    {
        var p = Add<BaseProp>();
        int runs = 0;
        // The registered callback counts a run only for 20102. Using 20101 leaves it in the pack
        // and runs nothing.
        p.Register(() => p.PlayActionEvent(20102, true, () => runs++));
        s.Give(20101);
        s.Give(20102);
        s.Use(20101, p.EnterRegistAction);
        s.Use(20102, p.EnterRegistAction);
        Assert.Equal(1, runs);
        Assert.Equal(1, s.Count(20101));
        Assert.Equal(0, s.Count(20102));
    }

    [Fact]
    public void SceneCloseAndOpenObj()
    {
        s.scene.Close(s["Door"]);
        Assert.False(s.Active("Door"));
        s.scene.OpenObj(s["Door"]);
        Assert.True(s.Active("Door"));
    }
}
