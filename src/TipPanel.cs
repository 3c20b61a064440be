/*
 * Popup that shows an item sprite, closes on any click and runs the registered callback once.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TipPanel : MonoBehaviour, IPointerClickHandler
{
    //图片组件
    public Image itemImage;

    //精灵数组（查找大的精灵）
    public Sprite[] spritesArray;
    
    // Start is called before the first frame update
    void Start()
    {
        gameObject.SetActive(false);

    }

    /// <summary>
    /// 注册事件
    /// </summary>
    public void RegistAction(System.Action action)
    {
        mBackCall = action;
    }

    System.Action mBackCall;
    //修改物品图片
    public void ChangeItemImage(Sprite itemSprite)
    {
        foreach (var item in spritesArray)
        {
            // Picks the array sprite whose name plus the suffix 大 equals the given name, so a
            // sprite named key大 shows array sprite key. If nothing matches, the given sprite is
            // used.
            if (itemSprite.name == item.name + "大")
            {
                itemImage.sprite = item;
                return;
            }
        }
        itemImage.sprite = itemSprite;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (mBackCall != null)
        {
            mBackCall();
            // Cleared after the call so a later click does not run it again.
            mBackCall = null;
        }
        gameObject.SetActive(false);
    }
}
