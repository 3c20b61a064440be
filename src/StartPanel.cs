/*
 * Start menu panel. The start button opens the level choice panel with a click sound. The sound
 * button flips GameManager's sound setting and refreshes the muted icon. On Start, the title
 * sprite is chosen from the Language pref.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartPanel : MonoBehaviour
{
    public GameObject choicePanel;

    public GameObject soundOff;

    public Image sound;

    //标题
    public Image title;

    //精灵图片
    public Sprite[] sprites;

    public void OnStartBtn()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        choicePanel.SetActive(true);
    }

    private void Start()
    {
        ChangeIcon();
        ChangeTitle();
    }

    /// <summary>
    /// 改变标题
    /// </summary>
    public void ChangeTitle()
    {
        //获取语言
        string languageCode = PlayerPrefs.GetString("Language");
        //切换语言
        switch (languageCode)
        {
            // Array order differs from case order: CN uses 0, EN 1, JP 2, CT 3 and KR 4. Any other
            // value keeps the current sprite.
            case "CN":
                title.sprite = sprites[0];
                break;
            case "CT":
                title.sprite = sprites[3];
                break;
            case "EN":
                title.sprite = sprites[1];
                break;
            case "JP":
                title.sprite = sprites[2];
                break;
            case "KR":
                title.sprite = sprites[4];
                break;
        }

        // Resizes the image rect to match whichever sprite is now set.
        title.SetNativeSize();
    }

    public void OpenPanel()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        choicePanel.SetActive(true);
    }

    public void OnSoundBtn()
    {
        Singleton1<GameManager>.Instance.OnSoundBtn();
        ChangeIcon();
    }

    /// <summary>
    /// 改变图标
    /// </summary>
    public void ChangeIcon()
    {
        if (Singleton1<GameManager>.Instance.sound == 1)
        {
            //声音按钮开启状态
            soundOff.SetActive(false);
        }
        else
        {
            soundOff.SetActive(true);
        }
    }

    public void OpenLevel()
    {
        // Sets currenMaxLevel to Constant.MaxLevel whatever the current progress.
        Singleton1<GameManager>.Instance.currenMaxLevel = Constant.MaxLevel;
    }
}
