/*
 * Refreshes the nine gallery icons on one page and hides the slots whose item id is past the end
 * of the item list.
 */
using UnityEngine;

public class ItemContent : MonoBehaviour
{
    public ItemIcon[] achevementIcons;

    public void ChanggeIcon()
    {
        foreach (var item in achevementIcons)
        {
            item.ChangeAchievement();
            // Uses the unshifted id from GetItemId; entry 29 is skipped, so list length 30 hides
            // ids 30 and above.
            if (item.GetItemId() > Singleton<ItemManager>.Instance._itemGrounp.itemGrounp.Length - 1)
            {
                item.gameObject.SetActive(false);
            }
            else if (!item.gameObject.activeSelf)
            {
                item.gameObject.SetActive(true);
            }
        }

    }
}
