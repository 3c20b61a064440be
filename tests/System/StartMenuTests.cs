/*
 * Tests the StartGame menu canvas and its StartPanel. Menu builds an inactive canvas with
 * StartGame, Example, four child panels and a StartPanel, then activates it; registered as the
 * StartGame scene it runs during boot, and GameManager and the ad interface take the canvas and
 * Example from it. The saved OpenPanel picks the panel to open and isOver sets the over button and
 * mask, while the start panel takes its title sprite from the saved language, toggles sound and
 * opens the choice panel.
 */
using admob;
using UnityEngine;
using UnityEngine.UI;
using UnityStub;
using Xunit;

public class StartMenuTests : WorldTest
{
    GameObject canvas, start, choice, over, mask;
    StartPanel sp;

    /// <summary>
    /// Each call builds a fresh canvas and replaces the fields, so a test can call it again for
    /// another case.
    /// </summary>
    StartGame Menu()
    {
        canvas = Obj("Canvas", null, false);
        var menu = canvas.AddComponent<StartGame>();
        canvas.AddComponent<Example>();
        (start, choice, over, mask) = (Obj("Start", canvas), Obj("Choice", canvas), Obj("Over", canvas), Obj("Mask", canvas));
        (menu.startPanel, menu.choicePanel, menu.over, menu.mask) = (start, choice, over, mask);
        // The over button starts disabled so the test can see whether StartGame enables it.
        over.AddComponent<Button>().enabled = false;
        sp = start.AddComponent<StartPanel>();
        (sp.choicePanel, sp.soundOff, sp.title) = (choice, Obj("SoundOff", start), Add<Image>("Title", start));
        sp.sprites = LevelScreen.Sprites(5);
        canvas.SetActive(true);
        return menu;
    }

    [Fact]
    public void StartGameOpensTheNamedPanelAndRegistersItself()
    {
        // With isOver at 1 the over button ends enabled and the mask hidden; after the key is
        // deleted it is the reverse.
        PlayerPrefs.SetInt("isOver", 1);
        World.RegisterScene("StartGame", () => Menu());
        Boot();
        World.Frame();
        Assert.True(start.activeSelf && !choice.activeSelf);
        Assert.Same(canvas.transform, GameManager.Instance.canvas);
        Assert.Same(canvas.GetComponent<Example>(), AdmobInterface.instance.example);
        AudioSource bgm = SoundManager.Instance.bgm;
        Assert.True(bgm.clip.name == "bgm" && bgm.loop && bgm.isPlaying);
        Assert.True(over.GetComponent<Button>().enabled && !mask.activeSelf);

        PlayerPrefs.DeleteKey("isOver");
        PlayerPrefs.SetString("OpenPanel", "ChoicePanel");
        Menu();
        World.Frame();
        Assert.True(choice.activeSelf && !start.activeSelf);
        Assert.False(over.GetComponent<Button>().enabled || !mask.activeSelf);

        // A name matching neither panel opens neither.
        PlayerPrefs.SetString("OpenPanel", "Other");
        Menu();
        World.Frame();
        Assert.False(choice.activeSelf || start.activeSelf);
    }

    [Fact]
    public void StartPanelTitleSoundStartAndOpenLevel()
    {
        PlayerPrefs.SetInt("XLYcurrenMaxLevel", 3);
        Boot();
        StartGame menu = Menu();
        World.Frame();
        // Language index i shows sprite order[i]; English at index 2 maps to sprite 1, the title
        // expected before any language is set here.
        Assert.Same(sp.sprites[1], sp.title.sprite);
        int[] order = { 0, 3, 1, 2, 4 };
        for (int i = 0; i < 5; i++)
        {
            PlayerPrefs.SetString("Language", InitScene.Languages[i]);
            sp.ChangeTitle();
            Assert.Same(sp.sprites[order[i]], sp.title.sprite);
        }

        // The sound button toggles: the first press turns sound off and shows the off marker, the
        // second turns it back on.
        sp.OnSoundBtn();
        Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
        Assert.Equal(0, SoundManager.Instance.bgm.volume);
        Assert.True(sp.soundOff.activeSelf);
        sp.OnSoundBtn();
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(1, SoundManager.Instance.effect.volume);
        Assert.False(sp.soundOff.activeSelf);

        menu.ClosePanel(start);
        Assert.False(start.activeSelf);
        menu.OpenPanel(start);
        // OnStartBtn opens the choice panel while the start panel stays active.
        sp.OnStartBtn();
        Assert.True(start.activeSelf && choice.activeSelf);
        sp.OpenLevel();
        // Though 3 was saved, OpenLevel leaves the max level at 24.
        Assert.Equal(24, GameManager.Instance.currenMaxLevel);
    }
}
