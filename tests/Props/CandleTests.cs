/*
 * Drives the four Candle spots of level 13, each linked to its own stand object, and places
 * candles with item 20132. Open builds the scene and Place uses the item on a range of spots.
 * After all four spots are filled, the tests check the pack, CandleBoxArea, the BlankHoleCloseArea
 * raycast flag and the loss state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class CandleTests : WorldTest
{
    LevelScreen s;
    Candle[] c = new Candle[4];

    /// <summary>
    /// Builds a fresh level with CandleFire2 hidden and BlankHoleCloseArea not taking raycasts, so
    /// a test can see either one change. Any extra item ids go into the pack after the candles.
    /// </summary>
    void Open(params int[] extra)
    {
        s = LevelScreen.Open(13);
        s.Obj("CandleBoxArea");
        s.Hide("CandleFire2");
        s["BlankHoleCloseArea"].GetComponent<Image>().raycastTarget = false;
        var stands = new GameObject[4];
        // Each spot gets its own stand as obj, starting hidden. Every Candle also receives the
        // same four-element stands array as gameObjects.
        for (int i = 0; i < 4; i++)
        {
            stands[i] = s["Stand" + i];
            stands[i].SetActive(false);
            c[i] = s.Add<Candle>("Candle" + i);
            c[i].obj = stands[i];
            c[i].gameObjects = stands;
            c[i].sprites = LevelScreen.Sprites(2);
            c[i].prop = LevelScreen.MakeProp(20107);
            // Because this call sits inside the loop, the pack holds one 20132 item per spot, four
            // in all.
            s.Give(20132);
        }
        foreach (int id in extra) s.Give(id);
    }

    /// <summary>
    /// Uses one 20132 item on each spot from `from` up to but not including `to`. For example,
    /// Place(0, 4) fills all four and Place(0, 1) fills only spot 0.
    /// </summary>
    void Place(int from, int to)
    {
        for (int i = from; i < to; i++) s.Use(20132, s["Candle" + i]);
    }

    [Fact]
    public void TheLastCandleFromThePackOpensTheWay()
    {
        Open();
        Place(0, 4);

        Assert.False(s.pack.gameObject.activeSelf);
        Assert.False(s.Active("CandleBoxArea") || s.Lost);
        Assert.True(s["BlankHoleCloseArea"].GetComponent<Image>().raycastTarget);
    }

    [Fact]
    public void AFlameLeftBurningBringsTheCaveDown()
    {
        Open();
        // Showing CandleFire2 before the candles go in is the only setup difference from the
        // winning test.
        s["CandleFire2"].SetActive(true);
        Place(0, 4);
        World.Seconds(1);

        Assert.True(s.Active("CandleBoxArea") && s.Lost);
        Assert.Equal(1, PlayerPrefs.GetInt("失败之洞穴坍塌"));
    }

    [Fact]
    public void MatchAndSnufferWorkOnlyOnAStandWithACandleAndNothingIsDecidedWhileThePackHoldsItems()
    {
        Open(20131, 20133);
        Place(0, 3);
        // Spot 0 already has a candle, so this second use is refused and one 20132 stays in the
        // pack.
        s.Use(20132, s["Candle0"]);
        Assert.Equal(1, s.Count(20132));
        // Using 20131 on a filled spot yields that spot's prop 20107.
        s.Use(20131, s["Candle1"]);
        Assert.Equal(1, s.Count(20107));
        s.Use(20133, s["Candle0"]);
        Assert.False(c[0].obj.activeSelf);
        s.Give(20131);
        // Spot 0 was emptied by 20133, so 20131 is refused and its count stays at 1.
        s.Use(20131, s["Candle0"]);
        Assert.Equal(1, s.Count(20131));
        // Refilling spot 0 uses the last candle, but 20131 and other items are still in the pack.
        // Neither outcome fires, and scene.num reads 4.
        Place(0, 1);

        Assert.True(c[0].obj.activeSelf && s.Active("CandleBoxArea") && s.pack.gameObject.activeSelf);
        Assert.Equal(4, s.scene.num);
    }
}
