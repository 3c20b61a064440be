/*
 * Runs one level inside the game scene. Awake reads the saved current level, picks that entry of
 * gamePanelArray as the active Scene, and sets up the buttons, level label and music. During play
 * it scrolls the background between two stops and moves the held item icon with the pointer. It
 * also opens the tip, result and image panels and flags new achievements. A win or loss records
 * achievements, advances progress through GameManager, waits briefly, plays a jingle and possibly
 * an ad, then pops up the result panel. Moving on or retrying reloads the same scene, so Awake
 * reads the newly saved level.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIGameManager : Singleton1<UIGameManager>
{
    /// <summary>
    /// 当前场景下所有物体
    /// </summary>
    [HideInInspector]
    public GameObject[] gameObjects;
    /// <summary>
    /// tip面板容器
    /// </summary>
    public GameObject tipPanel;
    /// <summary>
    /// 当前物品
    /// </summary>
    public ItemGrid currentItemGrid;
    /// <summary>
    /// 执行缓入动画
    /// </summary>
    public Action enterAction;
    /// <summary>
    /// 所有关卡游戏游界面
    /// </summary>
    public GameObject[] gamePanelArray;

    /// <summary>
    /// 当前关卡
    /// </summary>
    [HideInInspector]
    public int currentLevel;
    /// <summary>
    /// 胜利面板
    /// </summary>
    public GameObject SuccessPanel;
    /// <summary>
    /// 失败面板
    /// </summary>
    public GameObject FailedPanel;

    /// <summary>
    /// 道具容器
    /// </summary>
    public GameObject ItemPack;

    /// <summary>
    /// 是否初过开始前白屏状态
    /// </summary>
    public bool isGameStart = true;

    /// <summary>
    /// 0：起始位置 1：向右移动 2：向左移动
    /// </summary>
    public Vector3[] imagePosition;

    /// <summary>
    ///点击下一页
    /// </summary>
    public GameObject leftBtn;

    /// <summary>
    /// 当前背景图
    /// </summary>
    GameObject currentBg;

    /// <summary>
    /// 返回上一场景
    /// </summary>
    public GameObject rightBtn;

    /// <summary>
    /// 标题文本
    /// </summary>
    public GameObject title;

    /// <summary>
    /// 当前视图位置 0：起始 1：左 2：右
    /// </summary>
    int currentPosition;

    /// <summary>
    /// 结束场景
    /// </summary>
    public Image gameOverImage;

    /// <summary>
    /// 成功场景
    /// </summary>
    public Image gameCompleteImage;

    /// <summary>
    /// 加载场景遮挡
    /// </summary>
    public GameObject loadPanel;

    /// <summary>
    /// 获取提示面板
    /// </summary>
    public GameObject getTipPanel;

    /// <summary>
    /// 关卡文本
    /// </summary>
    public Text levelText;

    /// <summary>
    /// 文本
    /// </summary>
    public Text text;

    /// <summary>
    /// 当前场景
    /// </summary>
    [HideInInspector]
    public Scene scene;

    /// <summary>
    /// 成功场景新成就标志
    /// </summary>
    public GameObject successIsNew;

    /// <summary>
    /// 失败场景新成就标志
    /// </summary>
    public GameObject failedIsNew;

    /// <summary>
    /// 是否是新成就
    /// </summary>
    [HideInInspector]
    bool isNew;
    /// <summary>
    /// 不完美
    /// </summary>
    public GameObject notComplete;

    /// <summary>
    /// 教程面板
    /// </summary>
    public GameObject TutorialPanel;

    /// <summary>
    /// 第二个成就
    /// </summary>
    public GameObject successLittleAchievement;

    /// <summary>
    /// Shown, with failLittleAchievementImage set first, when a loss also unlocks a second
    /// achievement.
    /// </summary>
    public GameObject failLittleAchievement;

    /// <summary>
    /// Receives the little sprite passed to GameCompelete when the second achievement is new.
    /// </summary>
    public Image successLittleAchievementImage;

    public Image failLittleAchievementImage;

    /// <summary>
    /// 游戏通关面板
    /// </summary>
    public GameObject over;

    /// <summary>
    /// Hands GameManager this object's transform and share Text, which it uses for click effects
    /// and sharing.
    /// </summary>
    protected override void Awake()
    {
        if (GameManager.Instance != null)
        {
            GameManager.Instance.canvas = transform;
            GameManager.Instance.text = text;
        }
        // Gives the ad wrapper the Example component on this object.
        if (AdmobInterface.instance != null)
            AdmobInterface.instance.example = GetComponent<Example>();

        isGameStart = true;
        base.Awake();
        //根据存档初始化当前关卡
        currentLevel = PlayerPrefs.GetInt("XLYCurrentLevel", 0);
        //第一次进入游戏 当前关卡为0

        if (!PlayerPrefs.HasKey("First"))
        {
            // With no First key the intro always plays: level 0 is used regardless of the saved
            // level, and the title is hidden.
            currentLevel = 0;
            title.SetActive(false);
        }
        //加载时打开遮挡面板
        loadPanel.SetActive(true);
        // scene must be set here, before Init and before any call to GetObj, OpenObj, CloseObj or
        // HidePlayer, which all go through it. A saved level beyond gamePanelArray throws at this
        // line.
        scene = gamePanelArray[currentLevel].GetComponent<Scene>();
        // Cut levels show neither scroll button. Other levels start at stop 0 with only the right
        // button, matching what OpenLefrOrRightBtn shows for position 0.
        if (scene.levelType == LevelType.Cut)
        {
            rightBtn.SetActive(false);
            leftBtn.SetActive(false);
        }
        else
        {
            rightBtn.SetActive(true);
            leftBtn.SetActive(false);
        }
        Init();
        // The null check lets the scene run without a SoundManager. The same guard precedes every
        // sound call below.
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayBgm(SoundType.bgm, true);
        }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    void Init()
    {
        // Shows the tip panel and item pack, then builds the level label. Chinese wraps the number
        // in 第…关, so level 3 gives 第3关; other languages get the localized Level text followed by
        // the number.
        tipPanel.SetActive(true);
        ItemPack.SetActive(true);

        if (PlayerPrefs.HasKey("Language"))
        {
            if (PlayerPrefs.GetString("Language") == "CN")
            {
                levelText.text = "第" + currentLevel + "关";
            }
            else
            {
                levelText.text = Singleton1<LocalizationManager>.Instance.GetValue("Level") + currentLevel;
            }
        }
        else
        {
            // With no saved code, a Chinese or Simplified Chinese system language picks the 第…关
            // format. Traditional Chinese falls to the localized text here.
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                levelText.text = "第" + currentLevel + "关";
            }
            else
            {
                levelText.text = Singleton1<LocalizationManager>.Instance.GetValue("Level") + currentLevel;
            }
        }
        // Level 0 is the intro, so its label is hidden.
        if (currentLevel == 0)
        {
            levelText.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// 更换背景物体
    /// </summary>
    /// <param name="bg"></param>
    public void ChangeBg(GameObject bg)
    {
        // Replaces the object that OnLeft, OnRight and ChangeBgPosition move.
        currentBg = bg;
    }
    Vector3 lastPoint = Vector3.zero;
    /// <summary>
    /// 关卡切换方式
    /// </summary>
    public void LoadLevel()
    {
        // Every panel is turned off first, so only one level panel stays active.
        for (int i = 0; i < gamePanelArray.Length; i++)
        {
            gamePanelArray[i].SetActive(false);
        }
        // Level 25 shows the completion panel instead of a level panel.
        if (currentLevel == 25)
        {
            over.SetActive(true);
            return;
        }
        gamePanelArray[currentLevel].SetActive(true);
        // Only Normal levels scroll, so their background is fetched from scene and put back at
        // stop 0.
        if (gamePanelArray[currentLevel].GetComponent<Scene>().levelType == LevelType.Normal)
        {
            currentBg = scene.GetBg();//获取当前背景
            currentBg.transform.localPosition = imagePosition[0];
        }
        // The tutorial opens on level 1 until something saves the XLYTutorial key.
        if (!PlayerPrefs.HasKey("XLYTutorial") && currentLevel == 1)
            TutorialPanel.SetActive(true);
    }

    private void Update()
    {
        if (isGameStart)
        {
            if (Input.GetKeyDown(KeyCode.D))
            {
                PlayerPrefs.DeleteAll();
            }

            // While an item is held, its icon tracks the pointer, offset 0.3 world units to the
            // right and up.
            if (currentItemGrid != null && isGameStart)
            {
                currentItemGrid.GetIcon().transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x + 0.3f, Camera.main.ScreenToWorldPoint(Input.mousePosition).y + 0.3f);
            }
        }

    }


    /// <summary>
    /// 日常tip
    /// </summary>
    /// <param name="itemSprite"></param>
    /// <param name="mBack"></param>
    public void OpenTipPanel(Sprite itemSprite, Action mBack = null)
    {
        // Makes sure the item pack is visible, then hands TipPanel the sprite and callback before
        // showing it. mBack may be null.
        if (!ItemPack.activeSelf)
            ItemPack.SetActive(true);
        tipPanel.GetComponent<TipPanel>().ChangeItemImage(itemSprite);
        tipPanel.GetComponent<TipPanel>().RegistAction(mBack);
        tipPanel.SetActive(true);
    }

    /// <summary>
    /// 游戏失败
    /// </summary>
    public void GameOver(float timer = 1, Sprite sprite = null, String achievemtnName1 = null, Sprite littleSprite = null, String achievemtnName2 = null)
    {
        if (sprite != null)
        {
            gameOverImage.sprite = sprite;
        }
        // Each achievement name is checked by ChangeIsNew, which raises isNew only for names not
        // yet held.
        if (!String.IsNullOrEmpty(achievemtnName1))
        {
            ChangeIsNew(achievemtnName1);
        }

        // The flag is read and cleared after the first name, so the second name is judged on its
        // own. The second badge also needs littleSprite.
        if (isNew)
        {
            failedIsNew.SetActive(true);
            isNew = false;
        }

        if (!String.IsNullOrEmpty(achievemtnName2))
        {
            ChangeIsNew(achievemtnName2);
        }

        if (littleSprite != null && isNew)
        {
            failLittleAchievementImage.sprite = littleSprite;
            failLittleAchievement.SetActive(true);
            isNew = false;
        }
        // The shared delay opens FailedPanel after the loss jingle.
        StartCoroutine(Delety(FailedPanel, timer));
    }

    /// <summary>
    /// Waits half a second, plays the matching jingle and maybe an interstitial, then opens the
    /// panel. The success branch is chosen only when the panel object is named Success.
    /// </summary>
    private IEnumerator Delety(GameObject panel, float timer = 1)
    {

        yield return new WaitForSeconds(0.5f);
        if (panel.name == "Success")
        {
            if (Singleton1<SoundManager>.Instance != null)
            {
                Singleton1<SoundManager>.Instance.PlayBgm(SoundType.GameCompelter, false);
            }
            // Random.Range with ints excludes its upper bound, giving 1, 2 or 3, so about two wins
            // in three try an interstitial. A loss always tries one.
            if (UnityEngine.Random.Range(1, 4) >= 2)
            {
                if (AdmobInterface.instance != null)
                    AdmobInterface.instance.ShowInterstitialIE();
            }
        }
        else
        {
            if (Singleton1<SoundManager>.Instance != null)
            {
                Singleton1<SoundManager>.Instance.PlayBgm(SoundType.GameOver, false);
            }
            if (AdmobInterface.instance != null)
                AdmobInterface.instance.ShowInterstitialIE();
        }
        OpenPanel(panel);
    }


    /// <summary>
    /// 切换下一关
    /// </summary>
    public void Next()
    {
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }

        // Past Constant.MaxLevel the game is marked finished in isOver and the completion panel
        // shows. Otherwise the next level is saved and the active scene reloaded, so Awake starts
        // it from PlayerPrefs.
        if (currentLevel + 1 > Constant.MaxLevel)
        {
            PlayerPrefs.SetInt("isOver", 0); //游戏已经主线通关
            over.SetActive(true);
        }
        else
        {
            currentLevel++;
            if (currentLevel > Constant.MaxLevel)
            {
                currentLevel = 1;
            }
            PlayerPrefs.SetInt("XLYCurrentLevel", currentLevel);
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }

    /// <summary>
    /// 游戏成功
    /// </summary>
    public void GameCompelete(float timer = 1, Sprite sprite = null, String achievemtnName1 = null, Sprite littleSprite = null, String achievemtnName2 = null)
    {
        // Marks the level complete once, for example under key XLY4Complete for level 4. An
        // existing value is kept.
        if (!PlayerPrefs.HasKey("XLY" + currentLevel + "Complete"))
        {
            PlayerPrefs.SetInt("XLY" + currentLevel + "Complete", 0);//刷第二个 成就
        }
        if (!String.IsNullOrEmpty(achievemtnName1))
        {
            ChangeIsNew(achievemtnName1);
        }
        if (sprite != null)
        {
            gameCompleteImage.sprite = sprite;
        }



        if (isNew)
        {
            successIsNew.SetActive(true);
            isNew = false;
        }

        if (!String.IsNullOrEmpty(achievemtnName2))
        {
            ChangeIsNew(achievemtnName2);
        }
        if (littleSprite != null && isNew)
        {
            successLittleAchievementImage.sprite = littleSprite;
            successLittleAchievement.SetActive(true);
            isNew = false;
        }

        // GameManager.Next raises the highest reached level before the success panel appears.
        if (GameManager.Instance != null)
        {
            GameManager.Instance.Next();
        }

        // SuccessPanel must be named Success for the win jingle and the random ad branch to run.
        StartCoroutine(Delety(SuccessPanel, timer));
    }

    /// <summary>
    /// 打开Image介绍物品完整图像
    /// </summary>
    public void OpenImage(CanvasGroup canvas)
    {
        // Alpha, interaction and raycast blocking are switched together, so the hidden image never
        // catches clicks.
        canvas.alpha = 1;
        canvas.interactable = true;
        canvas.blocksRaycasts = true;
    }

    /// <summary>
    /// 关闭Image介绍物品完整图像
    /// </summary>
    public void CloseImage(CanvasGroup canvas)
    {
        canvas.alpha = 0;
        canvas.interactable = false;
        canvas.blocksRaycasts = false;
    }
    /// <summary>
    /// 重置键 重置游戏
    /// </summary>
    public void Reset()
    {
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        // Reloading the active scene restarts the same level, because the saved current level is
        // unchanged.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// 隐藏背包
    /// </summary>
    public void HideItemPack()
    {
        // The pack hides only when ItemPack reports no items.
        if (!ItemPack.GetComponent<ItemPack>().HaveItem())
            ItemPack.SetActive(false);
    }
    /// <summary>
    /// 按下左边按键
    /// </summary>
    public void OnLeft()
    {
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        // The click sound plays even before the game starts, but the scroll itself is blocked.
        if (!isGameStart)
            return;
        // Both buttons stay hidden during the 0.2 s tween, so a second press cannot step
        // currentPosition again mid-move. OpenLefrOrRightBtn shows the right one once the tween
        // completes.
        rightBtn.SetActive(false);
        leftBtn.SetActive(false);
        currentPosition--;

        currentBg.transform.DOLocalMove(imagePosition[currentPosition], 0.2f).OnComplete(OpenLefrOrRightBtn).SetEase(Ease.Linear);
    }

    public void OpenLefrOrRightBtn()
    {
        // Stop 0 shows only the right button and stop 1 only the left, which keeps button-driven
        // moves within 0 and 1. Any other position leaves both hidden.
        if (currentPosition == 0)
        {
            leftBtn.SetActive(false);
            rightBtn.SetActive(true);
        }
        else if (currentPosition == 1)
        {
            rightBtn.SetActive(false);
            leftBtn.SetActive(true);
        }
    }
    /// <summary>
    /// 按下右边按键
    /// </summary>
    public void OnRight()
    {
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        if (!isGameStart)
            return;
        rightBtn.SetActive(false);
        leftBtn.SetActive(false);
        currentPosition++;

        currentBg.transform.DOLocalMove(imagePosition[currentPosition], 0.2f).OnComplete(OpenLefrOrRightBtn).SetEase(Ease.Linear);
    }

    public void ChangeBgPosition(int position)
    {
        // The equality check runs before clamping, so asking for 5 while at 1 still passes, clamps
        // to 1 and replays the tween.
        if (currentPosition == position)
            return;
        // Requests are clamped to 0 or 1; for example, -2 becomes 0.
        position = Mathf.Clamp(position, 0, 1);
        currentPosition = position;

        currentBg.transform.DOLocalMove(imagePosition[currentPosition], 0.2f).OnComplete(OpenLefrOrRightBtn).SetEase(Ease.Linear);
    }
    /// <summary>
    /// 返回主菜单
    /// </summary>
    public void OnBackBtn()
    {
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        // ChoicePanel is written under OpenPanel before StartGame loads, in place of the
        // StartPanel that GameManager.Init writes.
        PlayerPrefs.SetString("OpenPanel", "ChoicePanel");
        SceneManager.LoadScene("StartGame");
    }
    /// <summary>
    /// 打开视图
    /// </summary>
    /// <param name="panel"></param>
    public void OpenPanel(GameObject panel)
    {
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        // The panel starts fully transparent at zero scale and grows to full size over 0.5 s. Only
        // then is its backdrop set to half-opaque black. It needs an Image component.
        panel.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        panel.transform.localScale = Vector3.zero;
        panel.SetActive(true);
        panel.transform.DOScale(1, 0.5f).OnComplete(() =>
        {
            panel.GetComponent<Image>().color = new Color(0, 0, 0, 0.5f);
        });
    }

    public void ClosePanel(GameObject panel)
    {
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.CloseWindows);
        }
        panel.SetActive(false);
    }

    public void OnShare()
    {
        if (Singleton1<SoundManager>.Instance != null)
        {
            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        // Sharing is skipped when no GameManager exists, but the button sound still plays.
        if (GameManager.Instance != null)
            GameManager.Instance.Share();
    }
    /// <summary>
    /// 隐藏人物 避免遮挡点的话导致报错
    /// </summary>
    public void HidePlayer()
    {
        scene.HidePlayer();
    }

    public void ChangeIsNew(string name)
    {
        // When AchievementManager does not hold the name yet, it is saved as a PlayerPrefs key
        // with value 1 and isNew is set. A known name leaves isNew as it was.
        if (!Singleton1<AchievementManager>.Instance.ContainsAchievement(name))
        {
            PlayerPrefs.SetInt(name, 1);
            isNew = true;
        }
    }
    public GameObject GetObj(string name)
    {
        // GetObj, CloseObj and OpenObj forward to the current Scene's named objects, so they need
        // scene to be set in Awake.
        return scene.GetObj(name);
    }

    public void CloseObj(string name)
    {
        scene.CloseObj(name);
    }
    public void OpenObj(string name)
    {
        scene.OpenObj(name);
    }
    public void OpenImageRaycast(GameObject obj)
    {
        // Turning raycastTarget on lets the Image receive clicks. CloseImageRaycast turns it off
        // so clicks pass through.
        obj.GetComponent<Image>().raycastTarget = true;
    }

    public void CloseImageRaycast(GameObject obj)
    {
        obj.GetComponent<Image>().raycastTarget = false;
    }
}
