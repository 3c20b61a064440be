/*
 * Settings panel. It toggles sound through GameManager and reflects the state with the gang
 * object. It also opens the play-way panel with a scale-up and asks GameManager for the comment
 * action. Back behaves differently by object name: the panel named TipPanel returns to the start
 * panel in place, and any other panel reloads StartGame and saves StartPanel as the panel to open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class ConfigPanel : MonoBehaviour
{
    public GameObject startPanel;
    public GameObject choicePanel;
    bool isHaveSounde = true;
    public Image image;
    public GameObject gang;
    public GameObject playWayPanel;
 


    public void OnSoundBtn()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        Singleton1<GameManager>.Instance.OnSoundBtn();
        ChangeSound();
    }

    /// <summary>
    /// The overlay is refreshed each time the panel opens, so it matches the current sound value.
    /// </summary>
    private void OnEnable()
    {
        ChangeSound();
    }

    public void OnBack()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        if(name=="TipPanel")
        {
            startPanel.SetActive(true);
            choicePanel.SetActive(false);
            gameObject.SetActive(false);
        }
        else
        {
            SceneManager.LoadScene("StartGame");
            // LoadScene finishes on a later frame, so this key is written before the new scene
            // starts.
            PlayerPrefs.SetString("OpenPanel", "StartPanel");
        }
       
    }

    public void ChangeSound()
    {
        // gang is hidden only when sound equals 1; any other value shows it.
        if(Singleton1<GameManager>.Instance.sound==1)
        {
            gang.SetActive(false);
        }
        else
        {
            gang.SetActive(true);
        }
    }
    public void OnPlayWay()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        playWayPanel.transform.localScale = Vector3.zero;
        playWayPanel.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        playWayPanel.SetActive(true);
        // The backdrop stays transparent until the 0.5 s scale-up ends, then turns half-opaque
        // black.
        playWayPanel.transform.DOScale(1, 0.5f).OnComplete(()=> {playWayPanel.GetComponent<Image>().color = new Color(0, 0, 0, 0.5f);});
    }

    public void OnComment()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        Singleton1<GameManager>.Instance.Comment();
        gameObject.SetActive(false);
    }

    public void CloseBtn(GameObject panel)
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.CloseWindows);
        panel.SetActive(false);
    }
}
