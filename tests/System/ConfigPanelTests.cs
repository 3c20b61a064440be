/*
 * Runs one ConfigPanel through its buttons in a single test: the sound toggle, opening and closing
 * the how-to-play panel, going back to the start panel, opening the comment page, and finally
 * going back from a panel named ConfigPanel, which leaves for the StartGame scene.
 */
using UnityEngine;
using UnityStub;
using Xunit;

public class ConfigPanelTests : WorldTest
{
    [Fact]
    public void SoundHowToPlayBackCommentAndClose()
    {
        // Sound starts off, so OnSoundBtn has to turn it on; the test then expects 1 both in the
        // saved value and on the bgm volume.
        PlayerPrefs.SetInt("Sound", 0);
        Boot();
        GameObject start = Obj("StartPanel", null, false), choice = Obj("ChoicePanel"), go = Obj("TipPanel", choice, false);
        var cp = go.AddComponent<ConfigPanel>();
        (cp.startPanel, cp.choicePanel, cp.gang, cp.playWayPanel) = (start, choice, Obj("Gang", go), Obj("PlayWay", go, false));
        cp.playWayPanel.AddComponent<PlayWayPanel>();
        // The panel is activated only after its fields are wired, so the code that runs on
        // activation finds them; the Gang child is expected shown at that point.
        go.SetActive(true);
        Assert.True(cp.gang.activeSelf);
        cp.OnSoundBtn();
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(1, SoundManager.Instance.bgm.volume);
        Assert.False(cp.gang.activeSelf);

        cp.OnPlayWay();
        // Half a second after OnPlayWay the play-way panel's image alpha is expected to be 0.5.
        World.Seconds(0.5f);
        Assert.Equal(0.5f, cp.playWayPanel.GetComponent<UnityEngine.UI.Image>().color.a);
        cp.playWayPanel.GetComponent<PlayWayPanel>().Close();
        Assert.False(cp.playWayPanel.activeSelf);

        cp.OnBack();
        World.Frame();
        Assert.True(start.activeSelf);
        Assert.False(choice.activeSelf || go.activeSelf);
        cp.CloseBtn(start);
        Assert.False(start.activeSelf);

        go.SetActive(true);
        cp.OnComment();
        Assert.Equal("https://www.taptap.com/app/YOUR_APP_ID", Assert.Single(Application.openedUrls));
        Assert.False(go.activeSelf);

        // With this name and a saved OpenPanel of ChoicePanel, OnBack takes another path: the
        // panel is destroyed, StartGame loads and OpenPanel is rewritten to StartPanel.
        cp.name = "ConfigPanel";
        PlayerPrefs.SetString("OpenPanel", "ChoicePanel");
        cp.OnBack();
        World.Frame();
        Assert.True(cp == null);
        Assert.Equal("StartGame", World.ActiveScene);
        Assert.Equal("StartPanel", PlayerPrefs.GetString("OpenPanel"));
    }
}
