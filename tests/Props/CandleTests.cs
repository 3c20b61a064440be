using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class CandleTests : WorldTest
{
    LevelScreen s;
    Candle[] c = new Candle[4];

    void PlaceFour()
    {
        s = LevelScreen.Open(13);
        s.Obj("CandleBoxArea");
        s.Hide("CandleFire2");
        s["BlankHoleCloseArea"].GetComponent<Image>().raycastTarget = false;
        var stands = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            stands[i] = s["Stand" + i];
            stands[i].SetActive(false);
            c[i] = s.Add<Candle>("Candle" + i);
            c[i].obj = stands[i];
            c[i].gameObjects = stands;
            c[i].sprites = LevelScreen.Sprites(2);
            s.Give(20132);
        }
        for (int i = 0; i < 4; i++) s.Use(20132, s["Candle" + i]);
        Assert.Equal(4, s.scene.num);
        Assert.True(s.Active("CandleBoxArea"));
        s.ui.HideItemPack();
    }

    [Fact]
    public void FourCandlesInPlaceOpenTheWay()
    {
        PlaceFour();
        c[3].Check();

        Assert.False(s.Active("CandleBoxArea"));
        Assert.True(s["BlankHoleCloseArea"].GetComponent<Image>().raycastTarget);
    }

    [Fact]
    public void AFlameLeftBurningBringsTheCaveDown()
    {
        PlaceFour();
        s["CandleFire2"].SetActive(true);
        c[3].Check();
        World.Seconds(1);

        Assert.True(s.Active("CandleBoxArea") && s.Lost);
        Assert.Equal(1, PlayerPrefs.GetInt("失败之洞穴坍塌"));
    }

    [Fact]
    public void MatchAndSnufferWorkOnlyOnAStandWithACandle()
    {
        PlaceFour();
        c[0].prop = LevelScreen.MakeProp(20107);
        foreach (int id in new[] { 20132, 20133, 20131 }) s.Give(id);
        s.Use(20132, s["Candle0"]);
        Assert.Equal(1, s.Count(20132));
        s.Use(20133, s["Candle0"]);
        Assert.False(c[0].obj.activeSelf);
        s.Use(20131, s["Candle0"]);
        Assert.Equal(1, s.Count(20131));
        s.Use(20132, s["Candle0"]);
        s.Use(20131, s["Candle0"]);

        Assert.True(c[0].obj.activeSelf);
        Assert.Equal(1, s.Count(20107));
        Assert.Equal(5, s.scene.num);
    }
}
