/*
 * A button press reveals one item per click, but only once SpiderDIeDown is showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class KillSpider : BaseProp
{
    public Button rightBtn;
    public GameObject[] gameObjects;
    public GameObject[] showItems;
    protected override void Start()
    {
        // Only hooks the button; BaseProp's Start is not called from this override.
        rightBtn.onClick.AddListener(OnRightAsButton);
    }
    public void OnRightAsButton()
    {
        if (GetObj("SpiderDIeDown").activeSelf)
        {
            // The first active entry is hidden and the showItems entry with the same index is
            // shown. The break makes each click reveal one item, so with two active entries the
            // third click does nothing; showItems needs an entry at every index used.
            for (int i = 0; i < gameObjects.Length; i++)
            {
                if (gameObjects[i].activeSelf)
                {
                    //音效
                    if (Singleton<SoundManager>.Instance != null)
                    {
                        Singleton<SoundManager>.Instance.PlayEffect(SoundType.XiaoLan);
                    }
                    gameObjects[i].SetActive(false);
                    showItems[i].SetActive(true);
                    break;
                }
            }
        }
    }
}
