/*
 * Tests language switching. Each ChangeLanguage button saves its language code and makes the
 * managers take that language's tip group, achievement and item groups and localization table,
 * then reloads Init, which passes on to StartGame with the same manager instances. The second test
 * covers a LocalizationText filled on activation and the choice of language from the system
 * language when none is saved.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class LanguageTests : WorldTest
{
    /// <summary>
    /// Expected value of the key Level, indexed like InitScene.Languages; the English and Korean
    /// words end in a space.
    /// </summary>
    static readonly string[] LevelWord = { "关卡", "關卡", "Level ", "ステージ", "스테이지 " };

    /// <summary>
    /// The tip group must be the very instance at index i of the full list, and the group names
    /// join a fixed prefix with the language code.
    /// </summary>
    static void AssertGroups(int i)
    {
        string l = InitScene.Languages[i];
        GameManager gm = GameManager.Instance;
        Assert.Same(gm.tipDataAll.tipDataAll[i], gm._TipDataGrounp);
        Assert.Equal("Achievements" + l, AchievementManager.Instance._AchievementGrounp.name);
        Assert.Equal("Items" + l, ItemManager.Instance._itemGrounp.name);
        Assert.Equal(LevelWord[i], LocalizationManager.Instance.GetValue("Level"));
    }

    [Fact]
    public void EachButtonSavesItsLanguageReinitsTheManagersAndReloadsInit()
    {
        Boot();
        InitScene.Register();
        GameManager gm = GameManager.Instance;
        AchievementManager am = AchievementManager.Instance;
        var c = Add<ChangeLanguage>("Languages");
        Action[] buttons = { c.ChangeChinese, c.ChangeChineseT, c.ChangeEnglish, c.ChangeJapanese, c.ChangeKorean };
        for (int i = 0; i < 5; i++)
        {
            buttons[i]();
            Assert.Equal(InitScene.Languages[i], PlayerPrefs.GetString("Language"));
            AssertGroups(i);
        }

        // The reload takes two frames: the first lands on Init, the next on StartGame.
        World.Frame();
        Assert.Equal("Init", World.ActiveScene);
        World.Frame();
        Assert.Equal("StartGame", World.ActiveScene);
        // The managers survive the reload without being replaced, and the last button pressed,
        // Korean at index 4, stays in effect.
        Assert.False(gm == null || am == null);
        Assert.Same(gm, GameManager.Instance);
        Assert.Same(am, AchievementManager.Instance);
        AssertGroups(4);
    }

    [Fact]
    public void TextsFillAtAwakeAndWithoutASavedLanguageTheSystemOneDecides()
    {
        Boot();
        GameObject go = Obj("Label", null, false);
        var text = go.AddComponent<Text>();
        go.AddComponent<LocalizationText>().key = "Level";
        go.SetActive(true);
        Assert.Equal("Level ", text.text);
        Assert.Null(LocalizationManager.Instance.GetValue("NoSuchKey"));
        // A system language with no data of its own, French here, falls back to index 2, the
        // English data.
        var cases = new[] { (SystemLanguage.ChineseSimplified, 0),
            (SystemLanguage.ChineseTraditional, 1), (SystemLanguage.Japanese, 3),
            (SystemLanguage.Korean, 4), (SystemLanguage.French, 2) };
        foreach (var (system, i) in cases)
        {
            // Deleting the key before each Reset lets the system language decide, and Reset then
            // saves the chosen code.
            PlayerPrefs.DeleteKey("Language");
            Application.systemLanguage = system;
            GameManager.Instance.Reset();
            AssertGroups(i);
            Assert.Equal(InitScene.Languages[i], PlayerPrefs.GetString("Language"));
        }
    }
}
