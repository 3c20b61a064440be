/*
 * Saves level 5, builds a three-slot hint panel by hand and checks that opening it leaves covers
 * shown on slots 0 and 1 but not on slot 2. It then checks that asking for hint 1 uncovers that
 * slot and fills its text with the level-5 hint.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class HintTests : WorldTest
{
    [Fact]
    public void HintPanelHidesEmptySlotsAndShowsTheChosenHint()
    {
        // The level is saved before Boot, and the expected hint text names level 5.
        PlayerPrefs.SetInt("XLYCurrentLevel", 5);
        Boot();
        var root = Obj("GetTipPanel", null, false);
        var panel = root.AddComponent<GetTipPanel>();
        panel.ShowItem = new GameObject[3];
        panel.hideItem = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            panel.hideItem[i] = Obj("Cover" + i, root);
            panel.ShowItem[i] = Obj("Tip" + i, root, false);
            panel.ShowItem[i].AddComponent<TipCOntent>().text = new GameObject("Text").AddComponent<Text>();
        }
        var show = Add<ShowTIp>("Show1", root);
        show.tipNum = 1;
        show.getTip = panel;
        root.SetActive(true);
        // The covers are checked one frame after the root is activated.
        World.Frame();
        Assert.True(panel.hideItem[0].activeSelf && panel.hideItem[1].activeSelf);
        Assert.False(panel.hideItem[2].activeSelf);
        // tipNum = 1 selects slot 1, so only hideItem[1] and ShowItem[1] change.
        show.Show();
        Assert.False(panel.hideItem[1].activeSelf);
        Assert.True(panel.ShowItem[1].activeSelf);
        Assert.Equal("Level 5: drag items from your pack onto objects in the scene.",
            panel.ShowItem[1].GetComponent<TipCOntent>().text.text);
    }
}
