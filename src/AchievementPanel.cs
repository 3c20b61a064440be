/*
 * Runs the achievement book. Two page containers slide with DOTween: one sits centred at (0,100,0)
 * and the other waits off screen. The page number lives in AchievementManager.currentPage. The
 * next and previous buttons change that page, refresh both containers and the page label, and
 * ignore clicks until the slide ends. The panel also shows the unlocked count, fills the big image
 * view, and hands ids to the hint panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class AchievementPanel : MonoBehaviour
{
    public Transform content1;
    public Transform content2;
    /// <summary>
    /// This is true while content1 is the container on screen.
    /// </summary>
    private bool isContent1 = true;
    /// <summary>
    /// These off-screen spots are 1080 units left and right of the centred position, at the same
    /// height.
    /// </summary>
    Vector3 endPosition= new Vector3(-1080f, 100, 0);
    Vector3 startPosition = new Vector3(1080f, 100, 0);
    public GameObject lastBtn;
    public GameObject nextBtn;
    public Image imgae;
    public Text showText;
    /// <summary>
    /// canClick is cleared when a slide starts and set again by tween completion callbacks, so
    /// clicks during the 0.3 s slide are dropped.
    /// </summary>
    private bool canClick = true;
    public Text text;
    public AchievementTip tip;
    private int achievementId;
    public Text AchievementNum;

    public void Start()
    {
        content1.localPosition = new Vector3(0, 100, 0);
        content2.localPosition = startPosition;
        ChangePage();
        lastBtn.SetActive(false);
    }

    public void OnEnable()
    {
        // Each opening restarts at page 1. Both containers are refreshed, so whichever one is on
        // screen shows page 1.
        Singleton1<AchievementManager>.Instance.currentPage = 1;
        ChangePage();
        lastBtn.SetActive(false);
        nextBtn.SetActive(true);
        ChangeLevel();
        // The label shows "unlocked/total", using counts from the last UpdateDta.
        AchievementNum.text = Singleton1<AchievementManager>.Instance.achievementNum + "/" +Singleton1<AchievementManager>.Instance.achievementNumAll;


    }


    public void OnNext()
    {
        if (!canClick)
            return;
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        Singleton1<AchievementManager>.Instance.currentPage++;
        if(Singleton1<AchievementManager>.Instance.currentPage>1)
        {
            lastBtn.SetActive(true);
        }
        // The next button is hidden on the last page. For example, 12 achievements give maxPage 2,
        // so reaching page 2 hides it.
        if (Singleton1<AchievementManager>.Instance.currentPage == Singleton1<AchievementManager>.Instance.maxPage)
        {
            nextBtn.SetActive(false);
        }
        if (isContent1)
        {
            canClick = false;
            // The incoming container is parked on the right, then slides to the centre while the
            // old one leaves to the left.
            content2.localPosition = startPosition;
            content1.DOLocalMove(endPosition, 0.3f).OnComplete(() =>
            {
                canClick = true;
            });
            content2.DOLocalMove(new Vector3(0,100,0), 0.3f).OnComplete(() =>
            {
                canClick = true;
            });
            isContent1 = false;
        }
        else
        {
            canClick = false;
            content1.localPosition = startPosition;
            // Only content1's tween has a completion callback in this branch, so content1's
            // arrival alone re-enables clicks.
            content2.DOLocalMove(endPosition, 0.3f);
            content1.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(() =>
            {
                canClick = true;
            });
            isContent1 = true;
        }

        // Both containers are refreshed for the new page, so the outgoing one also switches its
        // content while it slides away.
        ChangeLevel();
        ChangePage();

    }

    public void OnLast()
    {
        if (!canClick)
            return;
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        Singleton1<AchievementManager>.Instance.currentPage--;
        if (Singleton1<AchievementManager>.Instance.currentPage == 1)
        {
            lastBtn.SetActive(false);
        }
        // The next button is shown again after stepping back from the last page.
        if (Singleton1<AchievementManager>.Instance.currentPage < Singleton1<AchievementManager>.Instance.maxPage&&!nextBtn.activeSelf)
        {
            nextBtn.SetActive(true);
        }
        if (isContent1)
        {
            canClick = false;
            // Going back reverses the direction: the incoming container starts on the left and the
            // outgoing one leaves to the right.
            content2.localPosition = endPosition;
            content1.DOLocalMove(startPosition, 0.3f).OnComplete(() =>
            {
                canClick = true;
            });
            content2.DOLocalMove(new Vector3(0,100,0), 0.3f).OnComplete(() =>
            {
                canClick = true;
            });
            isContent1 = false;
        }
        else
        {
            canClick = false;
            content1.localPosition = endPosition;
            content2.DOLocalMove(startPosition, 0.3f);
            content1.DOLocalMove(new Vector3(0,100,0), 0.3f).OnComplete(() =>
            {
                canClick = true;
            });
            isContent1 = true;
        }

        ChangeLevel();
        ChangePage();
    }

    public void ChangeLevel()
    {
        content1.GetComponent<AchievementContent>().ChanggeIcon();
        content2.GetComponent<AchievementContent>().ChanggeIcon();
    }

    public void ChangePage()
    {
        text.text = Singleton1<AchievementManager>.Instance.currentPage + "/" + Singleton1<AchievementManager>.Instance.maxPage;
    }

    public void ShowBigImage(int id)
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
            imgae.sprite = Singleton1<AchievementManager>.Instance.GetSpAchievement(id);
            // The description comes from the current language group, while the sprite comes from
            // GetSpAchievement.
            showText.text = Singleton1<AchievementManager>.Instance._AchievementGrounp.achievementGrounps[id - 1].descript;
    }

    public void ShowTip(int id)
    {
        tip.ChangeText(id);
    }
    
}
