/*
 * The in-game inventory. PutIn records every picked-up prop as collected in PlayerPrefs, then
 * places it in the first empty grid, or flashes a "full" tip for one second. The other members
 * search the grids by name or id, for merges and removals.
 */
using UnityEngine;
using DG.Tweening;

public class ItemPack : Singleton<ItemPack>
{
    public ItemGrid[] itemGrids;

    public GameObject tip;
    private void Start()
    {
        // Grids are gathered in hierarchy order, which sets the order of slot filling. The pack
        // then hides itself until shown.
        itemGrids = transform.GetComponentsInChildren<ItemGrid>();

        gameObject.SetActive(false); 
    }

    public bool PutIn(Prop prop, System.Action backCall = null)
    {
        print(prop);
        // The collected mark is saved even when the pack turns out to be full below.
        if (!Singleton<ItemManager>.Instance.ContainsAchievement(prop.id))
        {
            PlayerPrefs.SetInt("Item" + prop.id, 1);
            Singleton<ItemManager>.Instance.UpdateDta();

        }

        if (!ItemPackNnm())
        {
            OpenTip();
            // Invoke calls CloseTip by name, so renaming that method stops the tip from closing.
            Invoke("CloseTip", 1);
            return false ;
        }

        // Only called when a free grid exists, so the loop below always places the prop.
        Singleton<UIGameManager>.Instance.OpenTipPanel(prop.itemSprite,backCall);

        for (int i = 0; i < itemGrids.Length; i++)
        {
            if (itemGrids[i].isEmpty)
            {
                itemGrids[i].PutIn(prop);
                return true;
            }
        }

        return false;
    }

    public void OpenTip()
    {
        tip.transform.localScale = Vector3.zero;

        tip.SetActive(true);

        tip.transform.DOScale(1, 0.5f);
    }

    public void CloseTip()
    {
        tip.transform.DOScale(0, 0.5f).OnComplete(()=>tip.SetActive(false));
    }

    public bool HaveItem()
    {
        foreach (var item in itemGrids)
        {
            if(item.GetItem()!=null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Swaps the first grid whose item name matches for the given prop. Returns false on an empty
    /// name or no match.
    /// </summary>
    public bool IsContainsItem(string itemName=null,Prop prop=null)
    {
        if (string.IsNullOrEmpty(itemName)) return false;


        foreach (var item in itemGrids)
        {
            if (item.GetItem() != null)
            {
                if (item.GetItem().name == itemName)
                {
                    item.TakeAway();
                    PutIn(prop);
                    return true;
                }
            }
        }

        

        return false;
    }

    /// <summary>
    /// Presence check only; the prop argument is unused. MergeProp calls it with a named id
    /// argument to choose this overload.
    /// </summary>
    public bool IsContainsItem(int id=0, Prop prop = null)
    {
        if (id == 0) return false;

        foreach (var item in itemGrids)
        {
            if (item.GetItem() != null)
            {
                if (item.GetItem().id == id)
                {


                    return true;
                }
            }
        }



        return false;
    }

    /// <summary>
    /// Removes every grid holding this id, not just the first.
    /// </summary>
    public void RemveItem(int id)
    {
        foreach (var item in itemGrids)
        {
            if (item.GetItem() != null)
            {
                if (item.GetItem().id == id)
                {
                    item.TakeAway();
                }
            }
        }
    }

    /// <summary>
    /// True while at least one grid is empty.
    /// </summary>
    public bool ItemPackNnm()
    {
        foreach (var item in itemGrids)
        {
            if (item.isEmpty)
            {
                return true;
            }
        }

        return false;
    }

    public int HaveItemNum(int id)
    {
        int currenNum = 0;
        foreach (var item in itemGrids)
        {
            if (!item.isEmpty)
            {
                if (item.GetItem().id == id)
                {
                    currenNum++;
                }
            }
        }
        return currenNum;
    }

}
