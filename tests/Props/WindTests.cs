/*
 * On level 12, Wind changes nothing visible for 9.9 seconds. By 10.1 seconds TreeChui and Wind1
 * show, Tree hides and Fire replaces Fire2. About two seconds later Jingji and Fire are gone, and
 * ten seconds after that Tree is back and Wind1 hidden.
 */
using UnityStub;
using Xunit;

public class WindTests : WorldTest
{
    [Fact]
    public void TenSecondCycleAndFireBurnsJingji()
    {
        var s = LevelScreen.Open(12);
        s.Add<Wind>("Wind");
        s.Hide("TreeChui", "SmokeHave", "BoskChui", "Wind1", "Wind2", "Fire");
        s.Obj("Tree"); s.Obj("SmokeNo"); s.Obj("BoskNo"); s.Obj("Jingji"); s.Obj("Fire2");
        World.Seconds(9.9f);
        Assert.False(s.Active("TreeChui"));
        World.Seconds(0.2f);
        Assert.True(s.Active("TreeChui") && s.Active("Wind1"));
        Assert.False(s.Active("Tree"));
        Assert.True(s.Active("Fire"));
        Assert.False(s.Active("Fire2"));
        World.Seconds(2.1f);
        Assert.False(s.Active("Jingji"));
        Assert.False(s.Active("Fire"));
        World.Seconds(10);
        Assert.True(s.Active("Tree"));
        Assert.False(s.Active("Wind1"));
    }
}
