/*
 * Loads the item list for the current language and tracks which items have been collected. Items
 * are stored 1-based as seen from the gallery. Collection is kept only in PlayerPrefs, as "Item"
 * plus the id, and ContainsAchievement rereads it before every check. Pages hold nine items each.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemManager : Singleton<ItemManager>
{
    public ItemDataAll itemDataAll;
 
    [HideInInspector]
    public ItemGrounp _itemGrounp;

    [HideInInspector]
    public List<int> haveAhieventment = new List<int>();

    public int maxPage = 0;

    public int currentPage = 1;

    public int itemNum;

    public int itemNumAll;

    protected override void Awake()
    {
        base.Awake();
        Init();
    }

    public void Init()
    {
        LoadLanguage();

        currentPage = 1;
        // Rounds up to whole pages of nine: a list of 30 gives 29 / 9 + 1 = 4.
        maxPage = (_itemGrounp.itemGrounp.Length - 1) / 9 + 1;
        // One less than the list length; ItemPanel displays this as the total.
        itemNumAll = _itemGrounp.itemGrounp.Length - 1;
        UpdateDta();
    }

    /// <summary>
    /// Rebuilds the collected list and count from PlayerPrefs keys. Only the key's presence counts,
    /// not its value.
    /// </summary>
    public void UpdateDta()
    {
        haveAhieventment.Clear();
        itemNum = 0;
        foreach (var item in _itemGrounp.itemGrounp)
        {

            if (PlayerPrefs.HasKey("Item" + item.id))
            {
                haveAhieventment.Add(item.id);
                itemNum++;
            }
        }
    }

    /// <summary>
    /// A saved language code picks one of five item groups in the fixed order CN, CT, EN, JP, KR.
    /// With none saved, the device language decides and English is the fallback. A saved code that
    /// matches no case leaves _itemGrounp as it was.
    /// </summary>
    public void LoadLanguage()
    {
        if (PlayerPrefs.HasKey(Constant.Language))
        {
            string language = PlayerPrefs.GetString(Constant.Language);

            switch (language)
            {
                case Constant.ChineseS:

                    _itemGrounp = itemDataAll.itemDataAll[0];
                    break;
                case Constant.ChineseT:

                    _itemGrounp = itemDataAll.itemDataAll[1];
                    break;
                case Constant.English:
                    _itemGrounp = itemDataAll.itemDataAll[2];
                    break;
                case Constant.Japanese:

                    _itemGrounp = itemDataAll.itemDataAll[3];

                    break;
                case Constant.Korea:

                    _itemGrounp = itemDataAll.itemDataAll[4];

                    break;
            }
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage== SystemLanguage.ChineseSimplified)
            {
                _itemGrounp = itemDataAll.itemDataAll[0];
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                _itemGrounp = itemDataAll.itemDataAll[1];
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                _itemGrounp = itemDataAll.itemDataAll[3];
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                _itemGrounp = itemDataAll.itemDataAll[4];
            }
            else
            {
                _itemGrounp = itemDataAll.itemDataAll[2];
            }
        }
    }

    /// <summary>
    /// Calls UpdateDta first, so the result reflects the latest PlayerPrefs even if another script
    /// wrote a key directly.
    /// </summary>
    public bool ContainsAchievement(int id)
    {
        UpdateDta();

        foreach (var item in haveAhieventment)
        {
            if (item == id)
            {
                return true;
            }
        }
        return false;
    }

    public string GetItemDescribe(int id)
    {
        
        // Index is the 1-based gallery position, not the item's own id.
        return _itemGrounp.itemGrounp[id - 1].describe;
    }

    public int GetItemId(int id)
    {
        return _itemGrounp.itemGrounp[id - 1].id;
    }

    public Sprite GetSpItem(int id)
    {
        // Sprites always come from group 0, so every language shares one set of images.
        return itemDataAll.itemDataAll[0].itemGrounp[id - 1].sprite;
    }
}
