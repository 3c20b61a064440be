/*
 * Uses item 20110 on the level 4 censer. The item is consumed, Buddha gives way to BuddhaHalf, and
 * Censer gives way to CenserFire.
 */
using UnityStub;
using Xunit;

public class CenserTests : WorldTest
{
    [Fact]
    public void PaperMoneyLightsTheCenser()
    {
        var s = LevelScreen.Open(4);
        var censer = s.Add<Censer>("Censer");
        s.Obj("Buddha");
        s.Hide("BuddhaHalf", "CenserFire");
        s.Give(20110);
        s.Use(20110, censer.EnterAction);

        Assert.Equal(0, s.Count(20110));
        Assert.True(!s.Active("Buddha") && s.Active("BuddhaHalf"));
        Assert.True(!s.Active("Censer") && s.Active("CenserFire"));
    }
}
