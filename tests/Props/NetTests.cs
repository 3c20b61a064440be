/*
 * Covers the level 7 net. Make adds a disabled Animator and a CanvasGroup, sets SafeNet from its
 * argument, places LeafEnd at y = 200 and hides the outcome objects. Action runs the Animator for
 * about two seconds and shows LeafArea, but the leaf moves only the first time. Item 20118 turns
 * input off, and six seconds later the level is won with SafeNet active, or lost with PlayerXia
 * shown without it.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class NetTests : WorldTest
{
    LevelScreen s;
    Net net;

    void Make(bool safe)
    {
        s = LevelScreen.Open(7);
        net = s.Add<Net>("Net");
        net.gameObject.AddComponent<Animator>().enabled = false;
        net.gameObject.AddComponent<CanvasGroup>();
        s["SafeNet"].SetActive(safe);
        s.Hide("LeafArea", "Hole", "PlayerXia", "Teacher");
        s["LeafEnd"].transform.position = new Vector3(0, 200, 0);
        foreach (var n in new[] { "Leaf", "NetSuccessEnd", "NetFailEnd", "TeacherEnd" })
            s.Obj(n);
    }

    [Fact]
    public void ShakingTheNetDropsTheLeafOnce()
    {
        Make(false);
        net.Action();
        // The Animator starts disabled, so enabled here means Action turned it on. It is off again
        // after 2.1 seconds.
        Assert.True(net.GetComponent<Animator>().enabled);
        World.Seconds(2.1f);
        Assert.True(s.Active("LeafArea"));
        Assert.False(net.GetComponent<Animator>().enabled);
        // Moving Leaf to the origin lets the second Action show that it no longer moves the leaf.
        s["Leaf"].transform.position = Vector3.zero;
        net.Action();
        World.Seconds(2.1f);
        Assert.Equal(Vector3.zero, s["Leaf"].transform.position);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void CuttingTheNetWinsOnlyOverTheSafeNet(bool safe)
    {
        Make(safe);
        s.Give(20118);
        s.Use(20118, net.EnterAction);
        Assert.False(s.ui.isGameStart);
        World.Seconds(6);
        Assert.Equal(safe, s.Won);
        Assert.Equal(!safe, s.Lost);
        Assert.Equal(!safe, s.Active("PlayerXia"));
    }
}
