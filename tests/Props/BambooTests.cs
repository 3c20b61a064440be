/*
 * Checks the bamboo prop. In level 5 the knife (20165) cuts it. In level 21 only the knife frees
 * the hanging figure, who then runs to BlueMenRunEnd. Each fact gives an item with s.Give and
 * passes it with one of the bamboo's enter actions to s.Use.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class BambooTests : WorldTest
{
    [Fact]
    public void TheKnifeCutsTheBamboo()
    {
        var s = LevelScreen.Open(5);
        var bamboo = s.Add<Bamboo>("Bamboo");
        s.Hide("PlayerTake", "PlayerCut", "BambooCut", "PlayerTurn");
        s.Obj("BambooGood");
        s.Give(20165);
        s.Use(20165, bamboo.EnterAction);
        World.Seconds(1);

        Assert.False(s.Active("BambooGood"));
        Assert.True(s.Active("BambooCut"));
        Assert.True(s.Active("PlayerTurn"));
    }

    [Fact]
    public void S21OnlyTheKnifeFreesBlueMenWhoRunsOff()
    {
        var s = LevelScreen.Open(21);
        var bamboo = s.Add<Bamboo>("Bamboo");
        s.Hide("PlayerTake", "PlayerCut", "Bamboo2", "Bamboo3", "BlueMenDiao", "PlayerAndBlue", "PlayerTurn", "BlueMenRun");
        s["BlueMenRunEnd"].transform.position = new Vector3(500, 0, 0);
        s.Give(20104);
        // Item 20104 is refused: input stays open and no sequence starts.
        s.Use(20104, bamboo.EnterActionS21);
        Assert.True(s.ui.isGameStart);
        s.Give(20165);
        s.Use(20165, bamboo.EnterActionS21);
        // The knife locks input until its sequence ends, within three seconds.
        Assert.False(s.ui.isGameStart);
        World.Seconds(3);

        Assert.True(s.ui.isGameStart);
        Assert.False(bamboo.GetComponent<Image>().enabled);
        Assert.True(s.Active("Bamboo3") && s.Active("PlayerTurn") && !s.Active("PlayerAndBlue"));
        // BlueMenRun ends at BlueMenRunEnd's x of 500, checked to one decimal.
        Assert.Equal(500, s["BlueMenRun"].transform.position.x, 1);
    }
}
