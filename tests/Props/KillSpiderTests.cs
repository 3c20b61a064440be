/*
 * Wires the level 14 KillSpider to a right button and two object pairs, A to A2 and B to B2, then
 * clicks the button. While SpiderDIeDown is hidden, a click leaves A shown. Once SpiderDIeDown is
 * shown, the first click hides A and shows A2, and the next shows B2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class KillSpiderTests : WorldTest
{
    [Fact]
    public void TheButtonSwapsOneItemPerPressOnceTheSpiderIsDown()
    {
        var s = LevelScreen.Open(14);
        var kill = s.Add<KillSpider>("KillSpider");
        kill.rightBtn = s.Add<Button>("RightBtn");
        kill.gameObjects = new[] { s["A"], s["B"] };
        kill.showItems = new[] { s["A2"], s["B2"] };
        s.Hide("SpiderDIeDown", "A2", "B2");
        // A frame is stepped so the component's start-up runs before the first click.
        World.Frame();
        World.Click(kill.rightBtn.gameObject);
        Assert.True(s.Active("A"));
        s["SpiderDIeDown"].SetActive(true);
        World.Click(kill.rightBtn.gameObject);
        Assert.False(s.Active("A"));
        Assert.True(s.Active("A2"));
        Assert.True(s.Active("B"));
        World.Click(kill.rightBtn.gameObject);
        Assert.True(s.Active("B2"));
    }
}
