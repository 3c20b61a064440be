/*
 * Drives the intro cutscene, the ending and the tutorial, then checks at fixed time offsets which
 * objects are shown, where they have moved, and which scene and saved keys result. Intro builds
 * the bus scene and is shared by two facts. They differ only in whether StartAni was set
 * beforehand, and that decides whether the intro hands over to level one or back to the level
 * choice. The tutorial fact checks that reopening the panel resets it, that Enter records the
 * tutorial as done, and when the street begins afterwards.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class CutsceneTests : WorldTest
{
    /// <summary>
    /// Opens level 0, wires every bus array and runs the cutscene to its end. The waits add up to
    /// 3.1 + 2 + 22.3 + 0.3 = 27.7 seconds, and each assert sits between two of them, so retiming
    /// the cutscene means retuning these waits.
    /// </summary>
    static LevelScreen Intro()
    {
        var s = LevelScreen.Open(0, false);
        // BusEnd is placed at x = 500 so the bus position checked after 3.1 seconds has a distinct
        // target.
        s["BusEnd"].transform.position = new Vector3(500, 0, 0);
        s.Hide("Think");
        var bus = s.Add<Bus>("Bus");
        // G("T", 6) collects T0 to T5 from the screen, in index order.
        GameObject[] G(string n, int c) => Enumerable.Range(0, c).Select(i => s[n + i]).ToArray();
        bus.teacher = G("T", 6);
        bus.son = G("S", 3);
        bus.muscle = G("M", 3);
        bus.stunner = G("U", 3);
        bus.girl1 = G("G", 3);
        bus.girl2 = G("H", 3);
        bus.weakMen = G("W", 3);
        bus.player = G("P", 4);
        World.Seconds(3.1f);
        Assert.Equal(500, bus.transform.position.x, 3);
        World.Seconds(2);
        // The background is expected at local x = -1440 two seconds after the bus arrives.
        Assert.Equal(-1440, s.scene.bg.transform.localPosition.x, 3);
        World.Seconds(22.3f);
        // Checks that the first two objects of each group S, M, U, G, H, W and P are hidden by
        // now; T is not in the string, so the teacher objects are not checked.
        Assert.False("SMUGHWP".Any(n => s.Active(n + "0") || s.Active(n + "1")));
        World.Seconds(0.3f);
        // The default of 9 makes a missing key fail the check, so the cutscene itself must have
        // written First as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("First", 9));
        return s;
    }

    [Fact]
    public void IntroEndsByStartingLevelOne()
    {
        var s = Intro();
        // Without StartAni the intro continues into level one in the EscapeClass scene.
        Assert.Equal(1, s.ui.currentLevel);
        Assert.Equal("EscapeClass", World.ActiveScene);
    }

    [Fact]
    public void IntroFromTheMenuReturnsToTheLevelChoice()
    {
        // With StartAni = 1 the test expects the flag cleared back to 0 and the level-choice panel
        // requested instead of level one.
        PlayerPrefs.SetInt("StartAni", 1);
        Intro();
        Assert.Equal(0, PlayerPrefs.GetInt("StartAni"));
        Assert.Equal("StartGame", World.ActiveScene);
        Assert.Equal("ChoicePanel", PlayerPrefs.GetString("OpenPanel"));
    }

    [Fact]
    public void EndingPlaysThenReturnsToTheLevelChoice()
    {
        var s = LevelScreen.Open(25, false);
        // Over gets nine children by name, and their order matters because the asserts index it: 0
        // is Bus, 1 BusEnd, 2 BlueMenBlack, 3 BlueMen, 6 BlueMen1.
        var over = s.ui.over.AddComponent<Over>();
        over.gameObjects = "Bus BusEnd BlueMenBlack BlueMen Bird BirdEnd BlueMen1 BlueMenRun BlueMenRunEnd"
            .Split(' ').Select(n => Obj(n, s.ui.over, false)).ToArray();
        // BusEnd at x = 700 is where the bus is expected to be after six seconds.
        over.gameObjects[1].transform.position = new Vector3(700, 0, 0);
        World.Seconds(6);
        Assert.True(s.ui.over.activeSelf && !s.panel.activeSelf);
        Assert.Equal(700, over.gameObjects[0].transform.position.x, 3);
        Assert.True(over.gameObjects[6].activeSelf);
        Assert.False(over.gameObjects[2].activeSelf || over.gameObjects[3].activeSelf);
        World.Seconds(2);
        Assert.Equal("StartGame", World.ActiveScene);
        Assert.Equal("ChoicePanel", PlayerPrefs.GetString("OpenPanel"));
    }

    [Fact]
    public void TutorialRestartsAndEnterStartsTheStreet()
    {
        var s = LevelScreen.Open(1, false);
        // Deleting XLYTutorial makes the tutorial run; the Enter button later writes it as 1.
        PlayerPrefs.DeleteKey("XLYTutorial");
        var tp = s.ui.TutorialPanel;
        var t = tp.AddComponent<TutorialPanel>();
        t.gameObjects = "badBeer EnterBtn beer JianDao Item HandItem bg Quan Hand position1 itemPack position2"
            .Split(' ').Select(n => Obj(n, tp)).ToArray();
        t.text = new GameObject("Text").AddComponent<Text>();
        foreach (string n in ("WeakMen WeakMenWalk WeakMenWalkEnd MuscleMen MuscleMenStand MuscleMenRun MuscleMenRunEnd Bird BirdEnd " +
            "Shit ShitEnd Stunner MaWeiGril BlueGril StunnerHave MaWeiGrilJing BlueGrilJing StunnerRun StunnerRunEnd MaWeiGrilRun BlueGrilRun").Split(' '))
            s.Obj(n);
        t.first = s.Add<First>("First");
        // On reads a tutorial child's active state through the panel's own lookup by name.
        bool On(string n) => t.GetGameObject(n).activeSelf;
        World.Seconds(13.5f);
        // After 13.5 seconds the panel waits at the drag step, with Enter and the bad beer shown
        // and the good beer hidden.
        Assert.True(tp.activeSelf && On("EnterBtn") && On("badBeer") && !On("beer"));
        Assert.StartsWith("Drag the item", t.text.text);
        // Disabling and re-enabling the panel must restore its start state: the three objects flip
        // back and the text hides.
        tp.SetActive(false);
        tp.SetActive(true);
        Assert.False(On("EnterBtn") || On("badBeer") || !On("beer") || t.text.gameObject.activeSelf);
        t.OnEnterBtn();
        Assert.Equal(1, PlayerPrefs.GetInt("XLYTutorial"));
        Assert.False(tp.activeSelf);
        // The street opens only after more than 15 seconds: it is still closed at 15 and open at
        // 16.
        World.Seconds(15);
        Assert.False(s.ui.isGameStart);
        World.Seconds(1);
        Assert.True(s.ui.isGameStart);
        // Once the street has begun, the walking and running figures listed here must be hidden.
        Assert.False(s.Active("WeakMen") || s.Active("Stunner") || s.Active("StunnerRun") || s.Active("MaWeiGrilRun"));
    }
}
