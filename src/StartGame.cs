/*
 * Sets up the start menu canvas. It registers its Example component with AdmobInterface and its
 * transform as GameManager's canvas, hides both panels, then reopens the one named by the
 * OpenPanel pref. It also starts the looping menu music. The over button is enabled, and its mask
 * removed, only once the isOver key exists.
 */
using UnityEngine;
using UnityEngine.UI;

//游戏的初始界面
public class StartGame : MonoBehaviour
{
    public GameObject startPanel;
    public GameObject choicePanel;

    public GameObject over;

    public GameObject mask;

    // Start is called before the first frame update
    private void Start()
    {
        AdmobInterface.instance.example = GetComponent<Example>();
        Singleton1<GameManager>.Instance.canvas = transform;
        startPanel.SetActive(false);
        choicePanel.SetActive(false);
        Init();
        Singleton1<SoundManager>.Instance.PlayBgm(SoundType.bgm,true);
        
    }

    private void Init()
    {
        // An unset or unknown value matches no case, leaving both panels hidden.
        switch (PlayerPrefs.GetString("OpenPanel"))
        {
            case "StartPanel":
                startPanel.SetActive(true);
                break;
            case "ChoicePanel":
                choicePanel.SetActive(true);
                break;
        }

        if (PlayerPrefs.HasKey("isOver"))
        {
            over.GetComponent<Button>().enabled = true;
            mask.SetActive(false);
        }
    }

    public void OpenPanel(GameObject panel)
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        panel.SetActive(true);

    }

    public void ClosePanel(GameObject panel)
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.CloseWindows);
        panel.SetActive(false);
    }
}
