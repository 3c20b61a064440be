/*
 * Uses one of two items on the level 7 crocodile. Open adds a CanvasGroup and sprites, hides the
 * outcome objects and uses the given id at once. Item 20129 fades the crocodile to alpha 0 and
 * shows CrocodileZhang, Bird2 and Heart without a loss. Item 20164 shows FishEat1 with input off.
 * After 2.6 seconds that item brings Teacher in and loses the level, setting its achievement key
 * to 1.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class CrocodileTests : WorldTest
{
    LevelScreen s;
    Crocodile croc;

    void Open(int id)
    {
        s = LevelScreen.Open(7);
        croc = s.Add<Crocodile>("Crocodile");
        croc.gameObject.AddComponent<CanvasGroup>();
        croc.sprites = LevelScreen.Sprites(1);
        s.Hide("CrocodileZhang", "Bird2", "Heart", "FishEat1", "Teacher");
        s.Obj("TeacherEnd");
        s.Give(id);
        s.Use(id, croc.EnterAction);
    }

    [Fact]
    public void TheFishOpensTheJawsForTheBird()
    {
        Open(20129);
        World.Seconds(3);

        Assert.Equal(0, croc.GetComponent<CanvasGroup>().alpha);
        Assert.True(s.Active("CrocodileZhang") && s.Active("Bird2") && s.Active("Heart"));
        Assert.False(s.Lost);
    }

    [Fact]
    public void TheOtherFishIsEatenAndTheTeacherCatchesUp()
    {
        Open(20164);
        Assert.True(s.Active("FishEat1") && !s.ui.isGameStart);
        World.Seconds(2.6f);

        Assert.True(!s.Active("CrocodileZhang") && s.Active("Teacher"));
        Assert.True(s.Lost);
        Assert.Equal(1, PlayerPrefs.GetInt("失败统一之小溪背景"));
    }
}
