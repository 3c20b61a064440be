/*
 * Checks the level 19 mosquito's flight and its two buttons. With MosquitoEnd at x = 100, the
 * mosquito faces 180 degrees about y after 5.1 seconds. At 7.6 seconds the Stop button holds its x
 * fixed for one second. The Go button then makes x decrease again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class MosquitoTests : WorldTest
{
    [Fact]
    public void TheMosquitoFliesToAndFroAndTheButtonsStopAndGo()
    {
        var s = LevelScreen.Open(19);
        s.Obj("MosquitoStart");
        s["MosquitoEnd"].transform.position = new Vector3(100, 0, 0);
        var m = s.Add<Mosquito>("Mosquito");
        m.rightBtn = s.Add<Button>("Stop");
        m.leftBtn = s.Add<Button>("Go");
        World.Seconds(5.1f);
        Assert.Equal(180, m.transform.eulerAngles.y, 1);
        World.Seconds(2.5f);
        World.Click(m.rightBtn.gameObject);
        float x = m.transform.position.x;
        World.Seconds(1);
        // Exact equality is used, since a stopped mosquito should not move at all.
        Assert.Equal(x, m.transform.position.x);
        World.Click(m.leftBtn.gameObject);
        World.Seconds(1);
        Assert.True(m.transform.position.x < x);
    }
}
