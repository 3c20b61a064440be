/*
 * Checks that once GameManager has a canvas, a mouse release adds one child to that canvas at the
 * pointer position, and that the child's image fades and then destroys itself within about 0.35
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class ClickRippleTests : WorldTest
{
    [Fact]
    public void MouseUpSpawnsAFadingRippleAtThePointerThatDestroysItself()
    {
        Boot();
        GameObject canvas = Obj("Canvas");
        GameManager.Instance.canvas = canvas.transform;
        World.Frame();
        Assert.Equal(0, canvas.transform.childCount);

        World.MouseUp(new Vector3(120, 340, 0));
        World.Frame();
        Assert.Equal(1, canvas.transform.childCount);
        GameObject quan = canvas.transform.GetChild(0).gameObject;
        Assert.Equal(new Vector3(120, 340, 0), quan.transform.position);

        World.Seconds(0.15f);
        Assert.InRange(quan.GetComponent<Image>().color.a, 0.1f, 0.9f);
        World.Seconds(0.2f);
        // The destroyed object compares equal to null even though the local reference is kept,
        // which is what this check relies on.
        Assert.True(quan == null);
        Assert.Equal(0, canvas.transform.childCount);
    }
}
