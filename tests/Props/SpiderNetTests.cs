/*
 * Checks on level 3 that item 20134 shows MosquitoZhan and, after 1.1 seconds, lets Action hide
 * SpiderNetTop and make MatchTopArea clickable. Action without that item loses. Open places
 * SpiderEndPos at x 100 and turns MatchTopArea's raycast off, so the re-enable can be seen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class SpiderNetTests : WorldTest
{
    LevelScreen s;
    SpiderNet net;

    void Open()
    {
        s = LevelScreen.Open(3);
        net = s.Add<SpiderNet>("SpiderNet");
        s.Hide("Spider", "EndPos", "PlayerXia", "MosquitoZhan", "SpiderNetTop");
        s["SpiderEndPos"].transform.position = new Vector3(100, 0, 0);
        s["MatchTopArea"].GetComponent<Image>().raycastTarget = false;
    }

    [Fact]
    public void Item20134MovesSpiderThenActionOpensWeb()
    {
        Open();
        s["SpiderNetTop"].SetActive(true);
        s.Give(20134);
        s.Use(20134, net.EnterAction);
        Assert.True(s.Active("MosquitoZhan"));
        World.Seconds(1.1f);
        net.Action();
        Assert.False(s.Active("SpiderNetTop"));
        Assert.True(s["MatchTopArea"].GetComponent<Image>().raycastTarget);
    }

    [Fact]
    public void ActionBeforeSpiderMovedLoses()
    {
        Open();
        net.Action();
        World.Seconds(2.6f);
        Assert.True(s.Active("PlayerXia") && s.Lost);
    }
}
