/*
 * Using item 20111 on this prop while the game runs takes the item away and swaps the Fire object
 * for FireNo. EnterAction registers PlayerAction as the manager's pending action.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1火柴
/// </summary>
public class Fire : BaseProp
{

    /// <summary>
    /// 指针按下时的操作
    /// </summary>
    public void EnterAction() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayerAction;
    }

    /// <summary>
    /// 玩家操作
    /// </summary>
    public void PlayerAction() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20111) {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            OpenObj("FireNo");
            CloseObj("Fire");

        }
    }
}
