/*
 * One gallery slot. It maps its fixed slot number and the current page to an item id, shows that
 * item's sprite, and allows a click to show the large image only once the item has been collected.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemIcon : MonoBehaviour
{
    public Image image;

    public GameObject question;

    [HideInInspector]
    int currentItemId;

    int startId;

    Button btn;

    public ItemPanel itemPanel;

    private void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(Show);
        ChangeAchievement();
    }

    public void ChangeAchievement()
    {
        if (startId == 0)
        {
            // Slot objects are named "Item" plus a number. Replacing the prefix with a space
            // leaves text such as " 3", which int.Parse accepts.
            startId = int.Parse(gameObject.name.Replace("Item", " "));
        }

        // Nine slots per page: slot 3 on page 2 gives 3 + 9 = 12.
        currentItemId = startId + (Singleton<ItemManager>.Instance.currentPage - 1) * 9;

        // From 29 upward the slot shows the next entry, so entry 29 never appears in the gallery.
        if (currentItemId >= 29)
        {
            currentItemId++;
        }

        // Beyond the list there is nothing to show, and the slot keeps its old sprite.
        if (currentItemId > Singleton<ItemManager>.Instance._itemGrounp.itemGrounp.Length)
        {
            return;
        }

        image.sprite = Singleton<ItemManager>.Instance.GetSpItem(currentItemId);

        if (Singleton<ItemManager>.Instance.ContainsAchievement(
            Singleton<ItemManager>.Instance.GetItemId(currentItemId)))
        {
            OpenItem();
        }
        else
        {
            CloseItem();
        }
    }

    public void CloseItem()
    {
        btn = GetComponent<Button>();

        btn.enabled = false;

        question.SetActive(true);
    }

    public void OpenItem()
    {
        btn = GetComponent<Button>();

        btn.enabled = true;

        question.SetActive(false);

    }

    /// <summary>
    /// Page arithmetic without the shift at 29.
    /// </summary>
    public int GetItemId()
    {
        return startId + (Singleton<ItemManager>.Instance.currentPage - 1) * 9;
    }

    public void Show()
    {
        itemPanel.ShowBigImage(currentItemId);
    }

}
