/*
 * Tests the level choice panel: 24 levels on four pages of six, shown on two contents that slide
 * 1080 units per page, levels up to the saved max open and later ones locked, a completion badge
 * that animates once, and clicks that open the config panel or load a level. Open saves the max
 * level, boots, builds the panel inactive with two contents of six Level buttons each, and then
 * activates it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class LevelChoiceTests : WorldTest
{
    ChoicePanel cp;

    void Open(int maxLevel)
    {
        PlayerPrefs.SetInt("XLYcurrenMaxLevel", maxLevel);
        Boot();
        GameObject go = Obj("ChoicePanel", null, false);
        cp = go.AddComponent<ChoicePanel>();
        (cp.nextBtn, cp.lastBtn, cp.configBtn) = (Add<Button>("Next", go), Add<Button>("Last", go), Add<Button>("Config", go));
        (cp.config, cp.text) = (Obj("ConfigPanel", go, false), Add<Text>("Page", go));
        cp.content1 = Obj("Content1", go).transform;
        cp.content2 = Obj("Content2", go).transform;
        foreach (Transform c in new[] { cp.content1, cp.content2 })
        {
            var levels = c.gameObject.AddComponent<Content>().levels = new Level[6];
            for (int i = 0; i < 6; i++)
            {
                GameObject b = Obj("level" + (i + 1), c.gameObject);
                b.AddComponent<Button>();
                var l = levels[i] = b.AddComponent<Level>();
                (l.image, l.panel, l.Qiao, l.question) = (b.GetComponent<Image>(), Obj("Panel", b, false), Obj("Qiao", b), Obj("Q", b, false));
                // The badge's starting position is set so the test can check that its animation
                // returns it there.
                l.Qiao.transform.localPosition = new Vector3(40, 40, 0);
            }
        }
        go.SetActive(true);
        World.Frame();
    }

    /// <summary>
    /// Page 0 or 1 selects the content, and n runs from 1 to 6.
    /// </summary>
    Level Slot(int page, int n) => (page == 0 ? cp.content1 : cp.content2).GetComponent<Content>().levels[n - 1];

    [Fact]
    public void PagesSlideAndLevelsOpenUpToTheReachedOne()
    {
        // With max level 8, page 2 slot 2 is level 8 (6 + 2) and open, while slot 3, level 9, is
        // locked: button disabled, lock panel shown and no question mark.
        Open(8);
        Assert.Equal("1/4", cp.text.text);
        cp.OnNextBtn();
        World.Seconds(0.3f);
        Assert.Equal("2/4", cp.text.text);
        Assert.Equal(new Vector3(-1080, 0, 0), cp.content1.localPosition);
        Level open = Slot(1, 2), shut = Slot(1, 3);
        Assert.Equal(8, open.GetLevel());
        Assert.Equal("level8", open.image.sprite.name);
        Assert.True(open.GetComponent<Button>().enabled && !open.panel.activeSelf);
        Assert.False(shut.GetComponent<Button>().enabled || shut.question.activeSelf);
        Assert.True(shut.panel.activeSelf && cp.lastBtn.gameObject.activeSelf);

        cp.OnLastBtn();
        World.Seconds(0.3f);
        Assert.Equal(1, GameManager.Instance.multiple);
        Assert.Equal(Vector3.zero, cp.content1.localPosition);
        Assert.Equal(4, Slot(0, 4).GetLevel());
        Assert.False(cp.lastBtn.gameObject.activeSelf);
        for (int i = 0; i < 3; i++, World.Seconds(0.3f)) cp.OnNextBtn();
        Assert.Equal("4/4", cp.text.text);
        // Page 4 slot 6 is level 24: 3 × 6 + 6.
        Assert.Equal(24, Slot(1, 6).GetLevel());
        Assert.False(cp.nextBtn.gameObject.activeSelf);
    }

    [Fact]
    public void ACompletedLevelsBadgeAnimatesOnlyOnce()
    {
        // A Complete key of 0 marks a finished level whose badge hasn't animated yet, 1 one
        // already animated, and no key no badge; opening shows both badges and sets level 3's key
        // to 1.
        PlayerPrefs.SetInt("XLY3Complete", 0);
        PlayerPrefs.SetInt("XLY2Complete", 1);
        Open(24);
        Transform badge = Slot(0, 3).Qiao.transform;
        Assert.True(badge.gameObject.activeSelf && Slot(0, 2).Qiao.activeSelf);
        Assert.False(Slot(0, 4).Qiao.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("XLY3Complete"));
        // After 0.8 seconds the badge rests at half scale back at its starting position.
        World.Seconds(0.8f);
        Assert.Equal(new Vector3(0.5f, 0.5f, 1), badge.localScale);
        Assert.Equal(new Vector3(40, 40, 0), badge.localPosition);
    }

    [Fact]
    public void OpenLevelsAndAnimationsLoadTheLevelScreenAndConfigOpens()
    {
        // With max level 2, slot 3 is locked, so clicking it after the config button leaves the
        // scene on StartGame.
        Open(2);
        World.Click(cp.configBtn.gameObject);
        World.Click(Slot(0, 3).gameObject);
        World.Seconds(0.5f);
        Assert.True(cp.config.activeSelf);
        Assert.Equal(0.5f, cp.config.GetComponent<Image>().color.a);
        Assert.Equal("StartGame", World.ActiveScene);

        // The animation buttons save 0 and 25, values outside the 1 to 24 used for real levels.
        cp.OnStartAni();
        Assert.Equal(0, PlayerPrefs.GetInt("XLYCurrentLevel", -1));
        Assert.Equal(1, PlayerPrefs.GetInt("StartAni"));
        cp.OnEndAni();
        Assert.Equal(25, PlayerPrefs.GetInt("XLYCurrentLevel"));
        // Clicking an open level saves its number and loads EscapeClass on the next frame.
        World.Click(Slot(0, 2).gameObject);
        World.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("XLYCurrentLevel"));
        Assert.Equal("EscapeClass", World.ActiveScene);
    }
}
