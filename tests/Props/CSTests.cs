/*
 * Uses item 20172 on the CS area of level 19. While the CS object shows, input is off. About four
 * seconds later input is back on and CS is hidden. Magnet2 is then shown fully opaque at its end
 * point, the ZuoBiao flag is 1 and the item has been consumed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class CSTests : WorldTest
{
    [Fact]
    public void TheCoordinatesBringTheMagnetInAndDown()
    {
        var s = LevelScreen.Open(19);
        var cs = s.Add<CS>("CSArea");
        s.Hide("CS", "Magnet2");
        // Moving Magnet2End to y = -500 lets the position check show that the magnet got there
        // rather than staying put.
        s["Magnet2End"].transform.position = new Vector3(0, -500, 0);
        s.Give(20172);
        s.Use(20172, cs.EnterAction);
        Assert.True(s.Active("CS") && !s.ui.isGameStart);
        World.Seconds(4.1f);

        Assert.True(s.ui.isGameStart && !s.Active("CS"));
        var magnet = s["Magnet2"];
        Assert.Equal(1, magnet.GetComponent<Image>().color.a, 2);
        Assert.Equal(-500, magnet.transform.position.y, 1);
        Assert.Equal(1, PlayerPrefs.GetInt("ZuoBiao"));
        Assert.Equal(0, s.Count(20172));
    }
}
