/*
 * The collected-items gallery. Two content pages take turns: the visible one slides out while the
 * other one slides in, already refreshed for the new page. ItemManager.currentPage drives both the
 * icon ids and the page label. The last and next buttons hide at the first and last pages.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ItemPanel : MonoBehaviour
{
    public Transform content1;

    public Transform content2;

    /// <summary>
    /// True while content1 is the page at the centre.
    /// </summary>
    private bool isContent1 = true;

    public GameObject lastBtn;

    public GameObject nextBtn;


    /// <summary>
    /// Off-screen left and right; x = 0 at the same height is the centre.
    /// </summary>
    Vector3 endPosition = new Vector3(-1080, 100, 0);

    Vector3 startPosition = new Vector3(1080, 100, 0);

    public Image imgae;

    public Text showText;

    /// <summary>
    /// Cleared when a slide starts and set when a tween finishes.
    /// </summary>
    bool canClick = true;

    public Text text;

    int ItemId;

    public Text ItemNum;

    public void Start()
    {
        content1.localPosition = new Vector3(0, 100, 0);

        content2.localPosition = startPosition;

        ChangePage(); 

        lastBtn.SetActive(false);

    }


    /// <summary>
    /// Reopening always starts on page 1 and refreshes the collected / total label.
    /// </summary>
    public void OnEnable()
    {

        Singleton<ItemManager>.Instance.currentPage = 1;
        ChangePage();
        lastBtn.SetActive(false);
        nextBtn.SetActive(true);

 
        ChangeLevel();

        ItemNum.text = Singleton<ItemManager>.Instance.itemNum + "/" + Singleton<ItemManager>.Instance.itemNumAll;
    }

    public void OnNext()
    {
        if (!canClick)
            return;

        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        Singleton<ItemManager>.Instance.currentPage++;
        // After an increment the page is always above 1, so the last button always shows.
        if (Singleton<ItemManager>.Instance.currentPage > 1)
        {
            lastBtn.SetActive(true);
        }

        // With maxPage 4, the next button hides on reaching page 4.
        if (Singleton<ItemManager>.Instance.currentPage == Singleton<ItemManager>.Instance.maxPage)
        {
            nextBtn.SetActive(false);
        }


        if (isContent1)
        {
            canClick = false;
            // The incoming page jumps to the right edge first, so it always slides in from the
            // right whatever its last position.
            content2.localPosition = startPosition;
            content1.DOLocalMove(endPosition, 0.3f).OnComplete(()=> { canClick = true; });
            content2.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(() => { canClick = true; });
            isContent1 = false;

        }
        else
        {
            canClick = false;
            content1.localPosition = startPosition;
            content2.DOLocalMove(endPosition, 0.3f);
            content1.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(() => { canClick = true; });

            isContent1 = true;
        }

        // Refreshes both pages. The page sliding out also switches to the new page's icons during
        // its exit.
        ChangeLevel();

        ChangePage();
    }

    public void OnLast()
    {
        if (!canClick)
            return;
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        Singleton<ItemManager>.Instance.currentPage--;
        if (Singleton<ItemManager>.Instance.currentPage == 1)
        {

            lastBtn.SetActive(false);

        }
        if (Singleton<ItemManager>.Instance.currentPage < Singleton<ItemManager>.Instance.maxPage)
        {
            if(!nextBtn.activeSelf)
            nextBtn.SetActive(true);
        }


        if (isContent1)
        {
            canClick = false;
            // Mirror of OnNext: the incoming page starts on the left, and the outgoing page leaves
            // to the right.
            content2.localPosition = endPosition;
            content1.DOLocalMove(startPosition, 0.3f).OnComplete(() => { canClick = true; });
            content2.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(() => { canClick = true; });
            isContent1 = false;

        }
        else
        {
            canClick = false;
            content1.localPosition = endPosition;
            content2.DOLocalMove(startPosition, 0.3f);
            content1.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(() => { canClick = true; });
            
            isContent1 = true;
        }

        ChangeLevel();

        ChangePage();
    }

    public void ChangeLevel()
    {
        content1.GetComponent<ItemContent>().ChanggeIcon();
        content2.GetComponent<ItemContent>().ChanggeIcon();
    }

    public void ChangePage()
    {
        text.text = Singleton<ItemManager>.Instance.currentPage + "/" + Singleton<ItemManager>.Instance.maxPage;
    }

    /// <summary>
    /// id is the 1-based gallery position from ItemIcon. The sprite comes from group 0 and the text
    /// from the current language.
    /// </summary>
    public void ShowBigImage(int id)
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        imgae.sprite = Singleton<ItemManager>.Instance.GetSpItem(id);
        showText.text = Singleton<ItemManager>.Instance._itemGrounp.itemGrounp[id-1].describe;
       
    }

}
