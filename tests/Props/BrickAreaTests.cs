/*
 * Level 3: bricks fill the three spots in the order laid, 20104 giving the good sprite and 20105
 * the bad one. Laying 20104, 20105, 20104 gives good, bad, good. The fourth brick, another 20104,
 * finds no free spot and stays in the pack, so its count is 1.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BrickAreaTests : WorldTest
{
    [Fact]
    public void BricksFillThreeSpotsInTheOrderLaid()
    {
        var s = LevelScreen.Open(3);
        var area = s.Add<BrickArea>("BrickArea");
        area.gameObjects = new[] { s["Brick0"], s["Brick1"], s["Brick2"] };
        s.Hide("Brick0", "Brick1", "Brick2");
        area.goodBrick = new Sprite("good");
        area.badBrick = new Sprite("bad");
        int[] ids = { 20104, 20105, 20104, 20104 };
        foreach (int id in ids) s.Give(id);
        foreach (int id in ids) s.Use(id, area.EnterAction);

        Assert.Equal(new[] { "good", "bad", "good" },
            area.gameObjects.Select(g => g.activeSelf ? g.GetComponent<Image>().sprite.name : null));
        Assert.Equal(1, s.Count(20104));
    }
}
