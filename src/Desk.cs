/*
 * Using item 20108 on the desk plays a sound, takes the item away, hides this image and shows
 * CandleStandHave. Delety swaps it for CandleStandHalf five seconds later.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1桌子
/// </summary>
public class Desk : BaseProp{

    //玩家操作
    public void EnterAction() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayerAction;
    }

    public void PlayerAction() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        //放火柴
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20108) {
            if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.HuoChai);
            UIGameManager.Instance.currentItemGrid.TakeAway();

            // Only the Image component is disabled, so the object stays active and the coroutine
            // started below keeps running.
            GetComponent<Image>().enabled = false;
            OpenObj("CandleStandHave");
            StartCoroutine(Delety());
        }
    }

    IEnumerator Delety() {
        yield return new WaitForSeconds(5);
        CloseObj("CandleStandHave");
        OpenObj("CandleStandHalf");
    }
}
