/*
 * Checks the item pack: picking props up, the tip shown on pickup, dragging a pack slot onto a
 * target, counting and swapping items, and two combining props. Make builds a prop with an id, a
 * type and a sprite named after it. Click taps a prop and runs one frame so the pickup finishes
 * before the asserts. Every fact opens level 5, and s.Give fills the pack directly when a fact
 * needs items already held.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class ItemTests : WorldTest
{
    static T Make<T>(LevelScreen s, string name, int id, PropType type) where T : Prop
    {
        var p = s.Add<T>(name);
        p.id = id;
        p.propType = type;
        // Naming the sprite after the prop lets the tip check match by name.
        p.itemSprite = new Sprite(name);
        return p;
    }

    static void Click(Prop p)
    {
        World.Click(p.gameObject);
        // The extra frame lets a picked-up prop be destroyed, which the == null checks rely on.
        World.Frame();
    }

    [Fact]
    public void ClickedPackPropGoesIntoThePackWithItsTip()
    {
        var s = LevelScreen.Open(5);
        var p = Make<Prop>(s, "Knife", 20165, PropType.Pack);
        Click(p);
        // Unity's overloaded == reports a destroyed object as null, so this confirms the prop left
        // the scene.
        Assert.True(p == null);
        Assert.Equal(1, s.Count(20165));
        // Picking the prop up also stores its id under Item20165 in PlayerPrefs.
        Assert.Equal(1, PlayerPrefs.GetInt("Item20165"));
        Assert.Equal("Knife", s.ui.tipPanel.GetComponent<TipPanel>().itemImage.sprite.name);
        World.Click(s.ui.tipPanel);
        Assert.False(s.ui.tipPanel.activeSelf);
    }

    [Fact]
    public void LockedOrFullPackKeepsTheProp()
    {
        var s = LevelScreen.Open(5);
        // Ids 1 to 6 fill the pack, so the later pickup finds no free slot.
        for (int i = 1; i <= 6; i++) s.Give(i);
        var p = Make<Prop>(s, "Knife", 20165, PropType.Pack);
        // With input closed the click is ignored and the full-pack tip does not appear.
        s.ui.isGameStart = false;
        Click(p);
        Assert.False(s.pack.tip.activeSelf);
        s.ui.isGameStart = true;
        Click(p);
        Assert.True(p != null && s.pack.tip.activeSelf);
        // The full-pack tip hides itself before 1.6 seconds have passed.
        World.Seconds(1.6f);
        Assert.False(s.pack.tip.activeSelf);
        Assert.Equal(0, s.Count(20165));
    }

    [Fact]
    public void TipMapsBigSpritesAndRunsItsCallbackOnce()
    {
        var s = LevelScreen.Open(5);
        var tip = s.ui.tipPanel.GetComponent<TipPanel>();
        tip.spritesArray = LevelScreen.Sprites(2);
        var p = LevelScreen.MakeProp(20165);
        // The name sprite1大 is expected to select spritesArray[1], so the tip shows that array
        // entry rather than the prop's own sprite.
        p.itemSprite = new Sprite("sprite1大");
        int n = 0;
        s.pack.PutIn(p, () => n++);
        Assert.Same(tip.spritesArray[1], tip.itemImage.sprite);
        // Tapping twice, with the panel reopened in between, still runs the callback only once.
        World.Click(s.ui.tipPanel);
        s.ui.tipPanel.SetActive(true);
        World.Click(s.ui.tipPanel);
        Assert.Equal(1, n);
        Assert.False(s.ui.tipPanel.activeSelf);
    }

    [Fact]
    public void SlotPressEnterAndRelease()
    {
        var s = LevelScreen.Open(5);
        s.Give(20165);
        var target = s.Add<DragEvent>("Target");
        var grid = s.pack.itemGrids[0];
        var icon = grid.icon.transform;
        Vector3 home = icon.localPosition;
        // Pressing slot 1, which is empty, selects nothing.
        World.Down(s.pack.itemGrids[1].gameObject);
        Assert.Null(s.ui.currentItemGrid);
        World.Down(grid.gameObject);
        World.MouseDown(new Vector3(100, 50, 0));
        World.Frame();
        Assert.Same(grid, s.ui.currentItemGrid);
        // The icon follows the mouse: pressing at x = 100 puts it at 100.3.
        Assert.Equal(100.3f, icon.position.x, 3);
        World.Enter(target.gameObject);
        int n = 0;
        s.ui.enterAction += () => n++;
        // Releasing twice fires enterAction once. That release uses the item, clears the handler
        // and returns the icon to its home position.
        World.Up(grid.gameObject);
        World.Up(grid.gameObject);
        Assert.Equal(1, n);
        Assert.Equal(0, s.Count(20165));
        Assert.True(s.ui.currentItemGrid == null && s.ui.enterAction == null);
        Assert.Equal(home, icon.localPosition);
    }

    [Fact]
    public void PackCountsSwapsAndRemoves()
    {
        var s = LevelScreen.Open(5);
        s.ui.ItemPack.SetActive(true);
        // HideItemPack hides the pack while it is empty; with items in it, the pack stays shown.
        s.ui.HideItemPack();
        Assert.False(s.ui.ItemPack.activeSelf);
        // Giving id 1 twice stacks it, so its count is 2.
        s.Give(1, "A");
        s.Give(1, "A");
        s.Give(2, "B");
        s.ui.HideItemPack();
        Assert.True(s.ui.ItemPack.activeSelf);
        Assert.Equal(2, s.Count(1));
        Assert.True(s.pack.IsContainsItem(id: 2));
        Assert.False(s.pack.IsContainsItem(id: 3));
        // Called with a name and a prop, IsContainsItem swaps: B is held, so it is replaced by
        // prop 3, taking id 2 to 0 and id 3 to 1. C is not held, so nothing changes.
        Assert.False(s.pack.IsContainsItem("C", LevelScreen.MakeProp(4)));
        Assert.True(s.pack.IsContainsItem("B", LevelScreen.MakeProp(3)));
        Assert.Equal(0, s.Count(2));
        Assert.Equal(1, s.Count(3));
        // One call removes both copies of id 1.
        s.pack.RemveItem(1);
        Assert.Equal(0, s.Count(1));
    }

    [Fact]
    public void MergePropPicksItselfUpUntilEveryPartIsHeld()
    {
        var s = LevelScreen.Open(5);
        s.Give(30);
        // Each merge prop needs ids 30 and 31 and yields prop 40.
        MergeProp Merge(string name, int id)
        {
            var m = Make<MergeProp>(s, name, id, PropType.Click);
            m.idGrounp.AddRange(new[] { 30, 31 });
            m.mergeProp = LevelScreen.MakeProp(40);
            return m;
        }
        var a = Merge("M1", 31);
        // Only 30 is held, so clicking M1 (id 31) just adds 31 to the pack.
        Click(a);
        Assert.True(a == null);
        Assert.Equal(1, s.Count(31));
        var b = Merge("M2", 50);
        // Now 30 and 31 are both held, so clicking M2 uses them up and gives 40; M2's own id 50
        // never lands in the pack.
        Click(b);
        Assert.True(b == null);
        Assert.Equal(0, s.Count(30) + s.Count(31) + s.Count(50));
        Assert.Equal(1, s.Count(40));
    }

    [Fact]
    public void BambooCardsCombineWithTheBoard()
    {
        var s = LevelScreen.Open(5);
        s.Give(20175);
        s.Give(20177);
        int k = 0;
        // Each call taps a fresh bamboo card of the given id and checks which id the pack gained.
        void Click(int id, int gained)
        {
            var b = Make<MergeBamBoo>(s, "B" + k++, id, PropType.Pack);
            b.props = new[] { LevelScreen.MakeProp(211), LevelScreen.MakeProp(212), LevelScreen.MakeProp(213) };
            b.mergeProp = LevelScreen.MakeProp(210);
            ItemTests.Click(b);
            Assert.True(b == null);
            Assert.Equal(1, s.Count(gained));
        }
        // Starting with 20175 and 20177 held, the first two 20174 cards give pieces 211 and 213,
        // and 20176 goes in as itself. A third 20174 gives 212 and a fourth stays as 20174. Then
        // 20177 yields board 210 and clears all four card ids.
        Click(20174, 211);
        Click(20174, 213);
        Click(20176, 20176);
        Click(20174, 212);
        Click(20174, 20174);
        Click(20177, 210);
        Assert.Equal(0, s.Count(20174) + s.Count(20175) + s.Count(20176) + s.Count(20177));
    }
}
