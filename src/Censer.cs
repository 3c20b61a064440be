/*
 * When the held item with id 20110 is used on this prop while the game is running, the item is
 * taken away and the Buddha and censer objects are swapped for their BuddhaHalf and CenserFire
 * variants. EnterAction registers PlayerAction as the manager's pending action.
 */
using UnityEngine;

/// <summary>
/// P1香炉
/// </summary>
public class Censer : BaseProp{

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

        //放入冥币
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20110) {
            if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.FouTou);
            UIGameManager.Instance.currentItemGrid.TakeAway();
            CloseObj("Buddha");
            OpenObj("BuddhaHalf");

            CloseObj("Censer");
            OpenObj("CenserFire");
        }
    }
}
