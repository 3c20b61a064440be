/*
 * Level 8 bone: Open(stone) sets whether BoneStone is active, and that alone decides the result.
 * With it shown, tapping takes 20113, hides the pickaxe and turns off the bone's raycast. Without
 * it, BoneUp replaces BoneDown, the level is lost and the failure key is saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class BoneTests : WorldTest
{
    LevelScreen s;
    Bone bone;

    void Open(bool stone)
    {
        s = LevelScreen.Open(8);
        bone = s.Add<Bone>("Bone");
        bone.sprites = LevelScreen.Sprites(1);
        bone.gameObject.AddComponent<Prop>().id = 20113;
        s.Obj("BoneStone").SetActive(stone);
        s.Obj("Pickaxe");
        s.Obj("BoneDown");
        s.Hide("BoneUp", "PlayerXia");
    }

    [Fact]
    public void WithTheStoneInPlaceTheBoneIsTaken()
    {
        Open(true);
        bone.Action();
        World.Seconds(1.6f);

        Assert.Equal(1, s.Count(20113));
        Assert.False(s.Active("Pickaxe") || bone.GetComponent<Image>().raycastTarget);
        Assert.False(s.Lost);
    }

    [Fact]
    public void WithoutTheStoneTheBoneSpringsUp()
    {
        Open(false);
        bone.Action();
        World.Seconds(1.6f);

        Assert.True(s.Active("BoneUp") && !s.Active("BoneDown"));
        Assert.True(s.Lost);
        Assert.Equal(1, PlayerPrefs.GetInt("失败之墓地"));
    }
}
