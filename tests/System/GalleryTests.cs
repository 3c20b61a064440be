/*
 * Tests the achievement and item galleries, paged panels that show entries nine icons per page on
 * two content objects. Gallery boots the game, builds an inactive root with a hidden big-image
 * view and two pages of nine icons, each with a Button, a Question cover child and the icon
 * component, then adds the panel. Each test wires the panel's fields and activates the root, and
 * the panel fills the icons from saved progress. Reopen checks that toggling the root resets it to
 * page one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class GalleryTests : WorldTest
{
    GameObject root, big;
    Transform[] pages;

    T Gallery<T, I>(string prefix) where T : Component where I : Component
    {
        Boot();
        root = Obj("Gallery", null, false);
        big = Obj("Big", root, false);
        pages = new[] { Obj("Content1", root).transform, Obj("Content2", root).transform };
        foreach (Transform c in pages)
            for (int i = 1; i <= 9; i++)
            {
                GameObject icon = Obj(prefix + i, c.gameObject);
                icon.AddComponent<Button>();
                Obj("Question", icon);
                icon.AddComponent<I>();
            }
        return root.AddComponent<T>();
    }

    static GameObject Cover(Component icon) => icon.transform.GetChild(0).gameObject;
    /// <summary>
    /// The first child of an icon is the Question cover made in Gallery; while it is active the
    /// entry is still locked.
    /// </summary>
    bool Covered(int page, int n) => Icon(page, n).transform.GetChild(0).gameObject.activeSelf;
    static Text Label(string name) => Add<Text>(name);
    /// <summary>
    /// Page is 0 or 1 for the two content objects, and n runs from 1 to 9.
    /// </summary>
    GameObject Icon(int page, int n) => pages[page].GetChild(n - 1).gameObject;

    [Fact]
    public void AchievementsCountPageAndShowImageOrConditionRevealedByVideo()
    {
        // Only this achievement is unlocked, so icon 2 shows its image while icon 1 stays covered.
        PlayerPrefs.SetInt("坐标系（小成就）", 1);
        var p = Gallery<AchievementPanel, AchevementIcon>("Achievement");
        GameObject tip = Obj("Tip", root, false);
        foreach (Transform c in pages)
            foreach (var a in c.gameObject.AddComponent<AchievementContent>().achevementIcons = c.GetComponentsInChildren<AchevementIcon>(true))
                (a.image, a.question, a.achievementPanel, a.panel1, a.panel2) = (a.GetComponent<Image>(), Cover(a), p, big, tip);
        (p.content1, p.content2, p.lastBtn, p.nextBtn) = (pages[0], pages[1], Obj("Last"), Obj("Next"));
        (p.imgae, p.showText, p.text, p.AchievementNum) = (big.GetComponent<Image>(), Label("Text"), Label("Page"), Label("Num"));
        p.tip = tip.AddComponent<AchievementTip>();
        (p.tip.text, p.tip.getTipBtn, p.tip.showText) = (Label("Condition"), Obj("GetTip", tip), Obj("Shown", tip));
        p.tip.getTipBtn.AddComponent<Button>();
        root.SetActive(true);
        World.Frame();

        // 35 achievements at nine per page give 4 pages, and the count label reads 1/35 because
        // one is unlocked.
        Assert.Equal("1/35", p.AchievementNum.text);
        Assert.Equal("1/4", p.text.text);
        AchievementData[] data = AchievementManager.Instance._AchievementGrounp.achievementGrounps;
        Assert.False(Covered(0, 2));
        World.Click(Icon(0, 2));
        Assert.True(big.activeSelf);
        Assert.Equal("坐标系（小成就）", p.imgae.sprite.name);
        // Icon 2 shows data index 1, so icons map to the achievement data in order.
        Assert.Equal(data[1].descript, p.showText.text);

        Assert.True(Covered(0, 1));
        // Clicking a covered icon opens the tip with that entry's condition, and the hint stays
        // hidden until the get-tip button is clicked.
        World.Click(Icon(0, 1));
        World.Frame();
        Assert.Equal(data[0].condition, p.tip.text.text);
        Assert.False(p.tip.showText.activeSelf);
        World.Click(p.tip.getTipBtn);
        Assert.True(p.tip.showText.activeSelf);

        // Each OnNext is followed by 0.3 seconds so the slide can finish before the next call;
        // three calls move from page 1 to page 4.
        for (int i = 0; i < 3; i++, World.Seconds(0.3f)) p.OnNext();
        Assert.Equal("4/4", p.text.text);
        Assert.False(p.nextBtn.activeSelf);
        // Page 4 is shown on the second content and holds entries 28 to 35, only eight, so its
        // ninth icon is hidden.
        Assert.False(Icon(1, 9).activeSelf);
        Reopen(p.text, p.lastBtn, p.nextBtn);
    }

    // Reopening starts again on page 1 with its label and buttons.
    void Reopen(Text page, GameObject last, GameObject next)
    {
        root.SetActive(false);
        root.SetActive(true);
        Assert.StartsWith("1/", page.text);
        Assert.True(next.activeSelf && !last.activeSelf);
    }

    [Fact]
    public void ItemsCountPagesSkipEntry29AndOnlyCollectedOnesOpen()
    {
        // Only the second item is collected, so icon 2 opens while icon 1 stays covered.
        PlayerPrefs.SetInt("Item20104", 1);
        var p = Gallery<ItemPanel, ItemIcon>("Item");
        foreach (Transform c in pages)
            foreach (var a in c.gameObject.AddComponent<ItemContent>().achevementIcons = c.GetComponentsInChildren<ItemIcon>(true))
                (a.image, a.question, a.itemPanel) = (a.GetComponent<Image>(), Cover(a), p);
        (p.content1, p.content2, p.lastBtn, p.nextBtn) = (pages[0], pages[1], Obj("Last"), Obj("Next"));
        (p.imgae, p.showText, p.text, p.ItemNum) = (big.GetComponent<Image>(), Label("Text"), Label("Page"), Label("Num"));
        root.SetActive(true);
        World.Frame();

        // 55 items fill six full pages and one icon on a seventh (6 × 9 + 1 = 55); the count reads
        // 1/55 with one collected.
        Assert.Equal("1/55", p.ItemNum.text);
        Assert.Equal("1/7", p.text.text);
        Assert.True(Covered(0, 1));
        // A covered item also has its Button disabled, so it can't be clicked open.
        Assert.False(Icon(0, 1).GetComponent<Button>().enabled);
        Assert.False(Covered(0, 2));
        World.Click(Icon(0, 2));
        Assert.Equal("Item20104", p.imgae.sprite.name);
        Assert.Equal(ItemManager.Instance._itemGrounp.itemGrounp[1].describe, p.showText.text);

        // Pages alternate between the two contents, so page 4 lands on the second one, and its
        // icon 2 is the 29th slot.
        for (int i = 0; i < 3; i++, World.Seconds(0.3f)) p.OnNext();
        Assert.Equal("Item20145", Icon(1, 2).GetComponent<Image>().sprite.name);
        for (int i = 0; i < 3; i++, World.Seconds(0.3f)) p.OnNext();
        // Page 7 is back on the first content and holds a single entry, so its second icon is
        // hidden.
        Assert.Equal("Item20180", Icon(0, 1).GetComponent<Image>().sprite.name);
        Assert.False(Icon(0, 2).activeSelf);
        Reopen(p.text, p.lastBtn, p.nextBtn);
    }
}
