/*
 * Checks the Watercart prop on level 20. With PlayerTurn active, Action shows PlayerTui and keeps
 * input locked until about 2.1 seconds later. With PlayerDaLi active instead, clicks load the
 * cart, and later checks at 3-second steps see WatercartNo and then WatercartHave again.
 */
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class WatercartTests : WorldTest
{
    LevelScreen s;
    Watercart cart;

    void Open()
    {
        s = LevelScreen.Open(20);
        cart = s.Add<Watercart>("Watercart");
        s.Hide("PlayerTui", "PlayerDaLi", "PlayerDaLiTui", "WatercartHave", "WatercartNo");
        s.Obj("RiverDong");
    }

    [Fact]
    public void ActionWithPlayerTurnOnlyShakes()
    {
        Open();
        cart.Action();
        Assert.True(s.Active("PlayerTui") && !s.ui.isGameStart);
        World.Seconds(2.1f);
        Assert.True(s.ui.isGameStart && s.Active("PlayerTurn"));
    }

    [Fact]
    public void ActionWithPlayerDaLiLoadsCartThatCycles()
    {
        Open();
        s.Hide("PlayerTurn");
        s["PlayerDaLi"].SetActive(true);
        // A Button wired to Action lets World.Click reach the cart as a tap would.
        cart.gameObject.AddComponent<Button>().onClick.AddListener(cart.Action);
        World.Click(cart.gameObject);
        World.Seconds(0.6f);
        Assert.True(s.Active("WatercartHave") && !cart.GetComponent<Image>().enabled);
        World.Click(cart.gameObject);
        Assert.False(s.Active("PlayerTui"));
        World.Seconds(3);
        Assert.True(s.Active("WatercartNo") && !s.Active("WatercartHave"));
        World.Seconds(3);
        Assert.True(s.Active("WatercartHave"));
    }
}
