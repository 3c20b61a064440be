/*
 * One slot of the ItemPack. It keeps the picked item as an Item, since the scene object is
 * destroyed, and shows its sprite on the icon. Pressing a filled slot while the game runs selects
 * it; the scene object the pointer then enters sets enterAction, and releasing runs that action
 * once, then drops the selection and puts the icon back on its slot. Taking the item away clears
 * the icon and hides the pack once it is empty.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ItemGrid : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Image icon;

    Item item;

    Vector3 iconPosition;

    public bool isEmpty
    {
        get { return item == null; }
    }

    public void PutIn(Prop prop)
    {
        item = new Item(prop.name, prop.description, prop.id);
        icon.sprite = prop.itemSprite;
        icon.gameObject.SetActive(true);
    }

    public Item GetItem()
    {
        return item;
    }

    public void TakeAway()
    {
        item = null;
        icon.sprite = null;
        icon.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.HideItemPack();
    }

    public GameObject GetIcon()
    {
        return icon.gameObject;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (isEmpty || !Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        iconPosition = icon.transform.localPosition;
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.currentItemGrid = this;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        UIGameManager manager = Singleton<UIGameManager>.Instance;
        if (manager.currentItemGrid != this)
        {
            return;
        }
        if (manager.enterAction != null)
        {
            manager.enterAction();
        }
        manager.enterAction = null;
        manager.currentItemGrid = null;
        icon.transform.localPosition = iconPosition;
    }
}
