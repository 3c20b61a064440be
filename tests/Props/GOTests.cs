/*
 * Runs each jump action of the level 15 GO prop with one ready object shown and checks whether it
 * ends in a win, a loss or neither. Every name in Names is hidden first, so only the chosen object
 * is active. The outcome argument is positive for a win, negative for a loss and zero for neither.
 */
using UnityStub;
using Xunit;

public class GOTests : WorldTest
{
    /// <summary>
    /// The string is split on ASCII spaces only. The entry between PlayerRun and PlayerDown
    /// contains a full-width space, so it stays a single name.
    /// </summary>
    static readonly string[] Names = ("PllyerVine PllyerRope bgPos1 bgPos2 bgPos3 PlayerJump PlayerJumpEnd Stone PlayerSit " +
        "PlayerJumpEnd3 PllyerVineJumo PllyerVineCry PllyerRopeJumo PllyerRopeCry Teacher TeacherEnd PlayerStand PlayerRun " +
        "PlayerRun　End PlayerDown PlayerDownEnd Rope RopeAndGuan PlayerJump2 RopeEnd1 Guan2 PlayerJump2End RopeAndVine Vine2 " +
        "RopeAndAxe RopeEnd2 Axe2 RopeEnd3 RopeEnd4 PlayerJump2End2 PlayerStand2 PlayerStandEnd PlayerRun2 Rope2 " +
        "PlayerRunEnd Go MuBan MuBanEnd BrideDuan BrideDiao BrideSong BrideDiaoNo MuscleMenPa PlayerRunEnd1 Stone2End " +
        "MuscleMenSit PlayerBeJump RopeEnd MuscleMenRun PlayerRun2End BlueMenHand").Split(' ');

    [Theory]
    [InlineData("Action", "PllyerVine", -1)]
    [InlineData("Action", "PllyerRope", -1)]
    [InlineData("Action", "Stone", -1)]
    [InlineData("Action", "", 1)]
    [InlineData("ActionS15", "PlayerStand", -1)]
    [InlineData("ActionS15", "Rope", -1)]
    [InlineData("ActionS15", "RopeAndGuan", -1)]
    [InlineData("ActionS15", "RopeAndVine", -1)]
    [InlineData("ActionS15", "RopeAndAxe", 1)]
    [InlineData("ActionS16", "PlayerStand2", 1)]
    [InlineData("ActionS16", "Rope2", -1)]
    [InlineData("ActionS16", "BrideDuan", -1)]
    [InlineData("ActionS16", "BrideSong", -1)]
    [InlineData("ActionS16", "", 0)]
    [InlineData("ActionS17", "MuscleMenPa", -1)]
    [InlineData("ActionS17", "MuscleMenSit", 1)]
    public void TheJumpEndsByWhatIsInPlace(string action, string ready, int outcome)
    {
        var s = LevelScreen.Open(15);
        var go = s.Add<GO>("GO");
        go.sprites = LevelScreen.Sprites(3);
        s.Hide(Names);
        // An empty ready name leaves every listed object hidden.
        if (ready != "") s[ready].SetActive(true);
        // The action is found by name through reflection. Each InlineData name must therefore
        // match a public parameterless method of GO.
        typeof(GO).GetMethod(action).Invoke(go, null);
        World.Seconds(9);
        // For example, outcome 0 expects both Won and Lost to be false, while -1 expects Lost
        // only.
        Assert.Equal(outcome > 0, s.Won);
        Assert.Equal(outcome < 0, s.Lost);
    }
}
