/*
 * Handles the door's item and click actions. Action ends the game as a completion. Item 20106
 * shakes the held player for two seconds and ends in a game over. Item 20109 swaps LockClose for
 * LockOpen, and Action2 checks that state before showing DoorOpen.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1门
/// </summary>
public class Door : BaseProp{

    /// <summary>
    /// Passed to both GameCompelete and GameOver, so the success and failure paths share one name
    /// and one sprite.
    /// </summary>
    public string achievementName = "";

    public Sprite sprite;
    public void Action() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        UIGameManager.Instance.isGameStart = false;

        UIGameManager.Instance.HidePlayer();

        UIGameManager.Instance.GameCompelete(1, sprite, achievementName);
    }


    public void EnterAction() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayerAction;
    }

    public void PlayerAction() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20106) {

            UIGameManager.Instance.currentItemGrid.TakeAway();
            UIGameManager.Instance.HidePlayer();

            OpenObj("PlayerHold");
            GetObj("PlayerHold").transform.DOShakePosition(2, new Vector3(2, 0, 0), 10).OnComplete(() => {
                CloseObj("PlayerHold");
                OpenObj("PlayerDown");
                if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.Ya);
                UIGameManager.Instance.GameOver(0.5f, sprite, achievementName);
            });

        } else if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20109) {

            // Unlike the other branch, this one neither takes the item away nor stops the game.
            CloseObj("LockClose");
            OpenObj("LockOpen");
        }
    }


    public void Action2() {

        if (GetObj("LockOpen").activeSelf) {
            OpenObj("DoorOpen");
        }
    }
}
