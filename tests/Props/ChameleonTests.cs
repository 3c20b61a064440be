/*
 * Cycles the level 17 chameleon through four look objects with Action, leaving Look3 shown and no
 * prop given. A fifth Action then hands over prop 20107 and switches back from Look3 to Look2. It
 * also destroys the chameleon and sets the BianSeLong flag.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class ChameleonTests : WorldTest
{
    [Fact]
    public void TheChameleonChangesUntilItGivesItsProp()
    {
        var s = LevelScreen.Open(17);
        var ch = s.Add<Chameleon>("Chameleon");
        var looks = new[] { s["Look0"], s["Look1"], s["Look2"], s["Look3"] };
        s.Hide("Look0", "Look1", "Look2", "Look3");
        ch.gameObjects = looks;
        ch.prop = LevelScreen.MakeProp(20107);
        for (int i = 0; i < 4; i++) ch.Action();
        Assert.True(looks[3].activeSelf && !looks[2].activeSelf);
        Assert.Equal(0, s.Count(20107));
        ch.Action();
        // A frame is stepped before checking `ch == null`, because Unity defers object destruction
        // to the end of the frame.
        World.Frame();

        Assert.Equal(1, s.Count(20107));
        Assert.True(looks[2].activeSelf && !looks[3].activeSelf);
        Assert.True(ch == null);
        Assert.Equal(1, PlayerPrefs.GetInt("BianSeLong"));
    }
}
