/*
 * Level selection screen that pages between two sliding containers. The page number is
 * GameManager.multiple, checked against GameManager.maxPage. Start forces page 1. ChengeLevel
 * refreshes only the container that is on screen after a flip. Other buttons open the config panel
 * with a scale-up, close this panel, or write level settings to PlayerPrefs before loading
 * EscapeClass.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class ChoicePanel : MonoBehaviour
{
    public Button nextBtn;
    public Button lastBtn;

    public Transform content1;
    public Transform content2;
    /// <summary>
    /// isContent1 is true while content1 is on screen. canClick blocks clicks until a slide's
    /// completion callback runs.
    /// </summary>
    private bool isContent1 = true;
    private bool canClick = true;
    Vector3 endPosition = new Vector3(-1080, 0, 0);
    Vector3 startPosition = new Vector3(1080, 0, 0);

    public Text text;
    public Button configBtn;
    
    public GameObject config;

    private void Start()
    {
        // Start resets the page to 1 whatever GameManager held, matching the container positions
        // set below.
        Singleton1<GameManager>.Instance.multiple = 1;
        content1.localPosition = Vector3.zero;
        content2.localPosition = startPosition;
        text.text = Singleton1<GameManager>.Instance.multiple + "/"+Singleton1<GameManager>.Instance.maxPage;
        configBtn.onClick.AddListener(OnConfigBtn);
        lastBtn.gameObject.SetActive(false);

    }


    public void OnConfigBtn()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        // The panel starts at zero scale with a fully transparent backdrop. The backdrop turns
        // half-opaque black only after the 0.5 s scale-up, so the dimming appears once the panel
        // is full size.
        config.transform.localScale = Vector3.zero;
        config.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        config.SetActive(true);
        config.transform.DOScale(1, 0.5f).OnComplete(() =>
        {
            config.GetComponent<Image>().color = new Color(0, 0, 0, 0.5f);
        });
    }
    public void OnNextBtn()
    {
        if (!canClick)
            return;
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        Singleton1<GameManager>.Instance.multiple++;
        if(Singleton1<GameManager>.Instance.multiple>1)
        {
            lastBtn.gameObject.SetActive(true);
        }
        // The next button is hidden on reaching the last page.
        if (Singleton1<GameManager>.Instance.multiple == Singleton1<GameManager>.Instance.maxPage)
        {
            nextBtn.gameObject.SetActive(false);
        }   
        if (isContent1)
        {
            canClick = false;
            // The incoming container is parked on the right, then slides to the centre while the
            // old one leaves to the left.
            content2.localPosition = startPosition;
            content1.DOLocalMove(endPosition, 0.3f).OnComplete(()=> { canClick = true; });
            content2.DOLocalMove(Vector3.zero, 0.3f).OnComplete(() => { canClick = true; });
            isContent1 = false;
        }
        else
        {
            // This refreshes content2 while it slides out. ChengeLevel below then refreshes
            // content1, because isContent1 flips to true first.
            content2.GetComponent<Content>().ChangeLevel();
            canClick = false;
            content1.localPosition = startPosition;
            content2.DOLocalMove(endPosition, 0.3f);
            content1.DOLocalMove(Vector3.zero, 0.3f).OnComplete(() => { canClick = true; }); 
            isContent1 = true;
        }
        // This runs after isContent1 flips, so it refreshes the incoming container for the new
        // page.
        ChengeLevel();
        ChangePage();

    }
    public void OnLastBtn()
    {
        if (!canClick)
            return;
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        Singleton1<GameManager>.Instance.multiple--;
        if (Singleton1<GameManager>.Instance.multiple ==1)
        {
            lastBtn.gameObject.SetActive(false);
        }
        if (Singleton1<GameManager>.Instance.multiple <Singleton1<GameManager>.Instance.maxPage && !nextBtn.gameObject.activeSelf)
        {
            nextBtn.gameObject.SetActive(true);
        }   
        if (isContent1)
        {
            canClick = false;
            // Going back reverses the direction: the incoming container starts on the left and the
            // outgoing one leaves to the right.
            content2.localPosition = endPosition;
            content1.DOLocalMove(startPosition, 0.3f).OnComplete(()=> { canClick = true; });
            content2.DOLocalMove(Vector3.zero, 0.3f).OnComplete(() => { canClick = true; });
            isContent1 = false;
        }
        else
        {
            canClick = false;
            content1.localPosition = endPosition;
            content2.DOLocalMove(startPosition, 0.3f);
            content1.DOLocalMove(Vector3.zero, 0.3f).OnComplete(() => { canClick = true; });
            isContent1 = true;
        }
        ChengeLevel();
        ChangePage();
    }
    public void OnBackBtn()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        gameObject.SetActive(false);
    }
    public void ChengeLevel()
    {
        if (isContent1)
            content1.GetComponent<Content>().ChangeLevel();
        else
            content2.GetComponent<Content>().ChangeLevel();
    }
    public void ChangePage()
    {
        text.text = Singleton1<GameManager>.Instance.multiple + "/"+Singleton1<GameManager>.Instance.maxPage;
    }
    public void OnStartAni()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        PlayerPrefs.SetInt("XLYCurrentLevel", 0);
        PlayerPrefs.SetInt("StartAni",1);
        SceneManager.LoadScene("EscapeClass");
    }
    public void OnEndAni()
    {
        Singleton1<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        // Unlike OnStartAni, this leaves the StartAni key untouched, so any value saved earlier
        // stays.
        PlayerPrefs.SetInt("XLYCurrentLevel", 25);
        SceneManager.LoadScene("EscapeClass");
    }
  

}
