/*
 * Game-wide singleton for settings and progress. On Awake it restores the highest reached level
 * and picks the tip set for the language. It then records StartPanel and loads the StartGame
 * scene, and restores the sound setting. Other code calls it for tips, ads, sharing, the sound
 * toggle and progress. UIGameManager hands it the canvas and share text in its own Awake, and
 * Update uses that canvas to spawn a click effect on every mouse release.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : Singleton1<GameManager>
{
    /// <summary>
    /// 界面一共有多少个
    /// </summary>
    public int maxPage;
    /// <summary>
    /// 翻页乘数
    /// </summary>
    [HideInInspector]
    public int multiple = 1;
    /// <summary>
    /// 当前通过的最大的关卡
    /// </summary>
    public int currenMaxLevel;

    /// <summary>
    /// 声音
    /// </summary>
    public int sound;

    /// <summary>
    /// tip总数据
    /// </summary>
    public TipDataAll tipDataAll;

    /// <summary>
    /// 关卡
    /// </summary>
    public LevelIconGrounp _levelIconGrounp;

    /// <summary>
    /// 当前语言的tip数据
    /// </summary>
    [HideInInspector]
    public TipDataGrounp _TipDataGrounp;

    /// <summary>
    /// 点击特效
    /// </summary>
    public GameObject quan;

    /// <summary>
    /// canvas
    /// </summary>
    public Transform canvas;

    /// <summary>
    /// 分享文本
    /// </summary>
    public Text text;
    /// <summary>
    /// Init runs right after base.Awake from Singleton1, so settings load and the start scene is
    /// requested as soon as the object wakes.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        Init();

    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // With no saved value the highest reached level defaults to Constant.MaxLevel, so Next has
        // nothing left to raise until a lower value is saved.
        currenMaxLevel = PlayerPrefs.GetInt("XLYcurrenMaxLevel", Constant.MaxLevel);
        LoadLanguage();
        maxPage = 4;
        print(maxPage);
        // StartPanel is stored under OpenPanel just before StartGame loads.
        // UIGameManager.OnBackBtn writes ChoicePanel under the same key before loading that scene.
        PlayerPrefs.SetString("OpenPanel", "StartPanel");
        SceneManager.LoadScene("StartGame");
        // Sound defaults to 1 when nothing is saved. OnSoundBtn flips it between 0 and 1 and saves
        // it.
        sound = PlayerPrefs.GetInt("Sound", 1);
    }

    /// <summary>
    /// Picks the tip set by index in tipDataAll: 0 CN, 1 CT, 2 EN, 3 JP, 4 KR, so that list needs
    /// at least five entries. A saved code other than these five leaves _TipDataGrounp unchanged.
    /// </summary>
    public void LoadLanguage()
    {
        if (PlayerPrefs.HasKey("Language"))
        {
            switch (PlayerPrefs.GetString("Language"))
            {
                case "CN":
                    _TipDataGrounp = tipDataAll.tipDataAll[0];
                    break;
                case "CT":
                    _TipDataGrounp = tipDataAll.tipDataAll[1];
                    break;
                case "EN":
                    _TipDataGrounp = tipDataAll.tipDataAll[2];
                    break;
                case "JP":
                    _TipDataGrounp = tipDataAll.tipDataAll[3];
                    break;
                case "KR":
                    _TipDataGrounp = tipDataAll.tipDataAll[4];
                    break;
            }
        }
        else
        {
            // Without a saved choice the system language decides. Anything other than Chinese,
            // Japanese or Korean falls to index 2, the same set as EN.
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[0];
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[1];
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[3];
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[4];
            }
            else
            {
                _TipDataGrounp = tipDataAll.tipDataAll[2];
            }
        }
    }


    public void Share()
    {
        // Shares the content of the Text that UIGameManager.Awake assigned. It needs the sharing
        // component on this same object.
        GetComponent<NativeShare>().Share(text.text, "", "https://www.taptap.com/app/YOUR_APP_ID", "");
    }
    public void ShowAdsVedio(System.Action mback, System.Action player = null)
    {
        AdmobInterface.instance.ShowRewardVideo(mback);
    }

    /// <summary>
    /// Counts calls in AdOnFail and plays a full screen ad on every third call. Starting from 0 or
    /// no key, the first two calls write 1 and then 2; the third sees 2, shows the ad and resets
    /// the count to 0.
    /// </summary>
    public void ShowAdsCa()
    {
        if (PlayerPrefs.GetInt("AdOnFail") == 2)
        {
            GetComponent<Example>().ShowFullScreenVideoAd();
            PlayerPrefs.SetInt("AdOnFail", 0);
        }
        else
        {
            PlayerPrefs.SetInt("AdOnFail", (PlayerPrefs.GetInt("AdOnFail") + 1));
            // A stored value outside 0 to 2, for example 5 becoming 6, is reset to 0 so the cycle
            // starts over.
            if (PlayerPrefs.GetInt("AdOnFail") > 2 || PlayerPrefs.GetInt("AdOnFail") < 0)
            {
                PlayerPrefs.SetInt("AdOnFail", 0);
            }
        }
    }

    /// <summary>
    /// 评论
    /// </summary>
    public void Comment()
    {
        Application.OpenURL("https://www.taptap.com/app/YOUR_APP_ID");
    }

    public void OnSoundBtn()
    {
        sound = sound == 0 ? 1 : 0;
        // The new value is both applied through SoundManager and saved, so Init restores it on the
        // next launch.
        if (sound == 0)
        {
            Singleton1<SoundManager>.Instance.MuteAudio();
            PlayerPrefs.SetInt("Sound", 0);
        }
        else
        {
            Singleton1<SoundManager>.Instance.ListenAudio();
            PlayerPrefs.SetInt("Sound", 1);
        }

    }
    /// <summary>
    /// 进入游戏下一关
    /// </summary>
    public void Next()
    {
        // Only raises the saved highest level while it is below Constant.MaxLevel, so repeated
        // wins on the last level never push it past the cap.
        if (currenMaxLevel < Constant.MaxLevel)
        {
            currenMaxLevel++;
            PlayerPrefs.SetInt("XLYcurrenMaxLevel", currenMaxLevel);
        }
    }

    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // On each left mouse release a click effect is spawned under the canvas and placed at
            // the pointer's world position with z forced to 0.
            GameObject quans = Instantiate(quan, canvas, false);
            quans.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
    }
    /// <summary>
    /// 获取提示
    /// </summary>
    /// <param name="level"></param>
    /// <param name="tipIndex"></param>
    /// <returns></returns>
    public string GetTip(int level, int tipIndex)
    {
        // Returns the tipIndex entry of the first tip whose Level matches. No match gives null,
        // and an index past tipContent throws.
        foreach (TipData tipData in _TipDataGrounp.tipDatas)
        {
            if (tipData.Level == level)
            {
                return tipData.tipContent[tipIndex];
            }
        }
        return null;
    }

    /// <summary>
    /// Reloads settings and the start scene through Init, then asks the achievement, item and
    /// localization managers to re-initialize.
    /// </summary>
    public void Reset()
    {
        Init();
        Singleton1<AchievementManager>.Instance.Init();
        Singleton1<ItemManager>.Instance.Init();
        Singleton1<LocalizationManager>.Instance.Init();
    }
}
