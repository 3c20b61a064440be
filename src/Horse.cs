/*
 * Places two horse pieces, one per area, told apart by this GameObject's name. Each area accepts
 * only its own item id, and whichever piece is placed second replaces the first with Qi.
 */
using UnityEngine;

public class Horse : BaseProp
{
    public void EnterAction()
    {
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }
    public void PlayAction()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // Example: item 20149 on HorseWArea shows HouseW2, then item 20150 on HorseBArea finds
        // HouseW2 active, hides it and shows Qi.
        if (gameObject.name == "HorseBArea" && Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20150)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            if (GetObj("HouseW2").activeSelf)
            {
                CloseObj("HouseW2");
                OpenObj("Qi");
            }
            else
            {
                OpenObj("HouseB2");
            }
        }
        if (gameObject.name == "HorseWArea" && Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20149)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            if (GetObj("HouseB2").activeSelf)
            {
                CloseObj("HouseB2");
                OpenObj("Qi");
            }
            else
            {
                OpenObj("HouseW2");
            }
        }
    }
}
