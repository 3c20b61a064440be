/*
 * Checks the two level 12 horse areas, with both items 20149 and 20150 in the pack. The black area
 * takes only 20150 and the white area only 20149. Whichever horse is fed first shows HouseB2 or
 * HouseW2. Feeding the other one then hides that object and shows Qi.
 */
using Xunit;

public class HorseTests : WorldTest
{
    LevelScreen s;
    Horse black, white;

    void Make()
    {
        s = LevelScreen.Open(12);
        black = s.Add<Horse>("HorseBArea");
        white = s.Add<Horse>("HorseWArea");
        s.Hide("HouseB2", "HouseW2", "Qi");
        s.Give(20149);
        s.Give(20150);
    }

    [Fact]
    public void EachHorseTakesOnlyItsOwnItem()
    {
        Make();
        s.Use(20149, black.EnterAction);
        s.Use(20150, white.EnterAction);
        // Both uses are refused, so both items remain: 1 + 1 = 2.
        Assert.Equal(2, s.Count(20149) + s.Count(20150));
        Assert.False(s.Active("HouseB2") || s.Active("HouseW2"));
        s.Use(20150, black.EnterAction);
        Assert.True(s.Active("HouseB2"));
        s.Use(20149, white.EnterAction);
        Assert.False(s.Active("HouseB2"));
        Assert.True(s.Active("Qi"));
    }

    [Fact]
    public void WhiteFirstThenBlackAlsoGivesTheFlag()
    {
        Make();
        s.Use(20149, white.EnterAction);
        Assert.True(s.Active("HouseW2"));
        s.Use(20150, black.EnterAction);
        Assert.False(s.Active("HouseW2"));
        Assert.True(s.Active("Qi"));
        // Both items are consumed, so 0 + 0 = 0.
        Assert.Equal(0, s.Count(20149) + s.Count(20150));
    }
}
