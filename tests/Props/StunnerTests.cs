/*
 * On level 14, Stunner's Action with no spider object active wins with Hole shown after 6.1
 * seconds and sets a PlayerPrefs value to 1. With SpiderDown2 active, it loses with PlayerXia2
 * shown. Open hides the spider, hole and follow-up objects each test starts without.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class StunnerTests : WorldTest
{
    LevelScreen s;
    Stunner st;

    void Open()
    {
        s = LevelScreen.Open(14);
        st = s.Add<Stunner>("Stunner");
        st.sprites = LevelScreen.Sprites(2);
        s.Hide("Spider1", "Spider2", "Spider3", "SpiderDown2", "SpiderEnd", "PlayerRun", "PlayerRunEnd1", "PlayerXia2",
            "StunnerRun", "StunnerRunEnd", "Hole", "Hole2", "HoleEnd", "BlueMen", "BlueMenDong", "BlueMenDongEnd");
    }

    [Fact]
    public void ActionWinsWithoutSpiders()
    {
        Open();
        st.Action();
        World.Seconds(6.1f);
        Assert.True(s.Active("Hole") && s.Won);
        Assert.Equal(1, PlayerPrefs.GetInt("成功之万人迷的感谢"));
    }

    [Fact]
    public void ActionLosesWithASpider()
    {
        Open();
        s["SpiderDown2"].SetActive(true);
        st.Action();
        World.Seconds(2.1f);
        Assert.True(s.Active("PlayerXia2") && s.Lost && !s.Active("Hole"));
    }
}
