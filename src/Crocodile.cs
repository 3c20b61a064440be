/*
 * Resolves using one of two items on the crocodile, with EnterAction registering PlayAction with
 * the manager. Item 20129 hides this image and reveals the open crocodile, a bird and a heart.
 * Item 20164 stops the game and shows the eating animation, and Delety then ends in a game over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
/// <summary>
/// P1小鳄鱼2
/// </summary>
public class Crocodile : BaseProp {

    /// <summary>
    /// Delety uses index 0 as the game-over background, so this array needs at least one element.
    /// </summary>
    public Sprite[] sprites;

    public void EnterAction() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayAction;
    }

    public void PlayAction() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20129) {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            //缺口处有鱼
            UIGameManager.Instance.CloseImage(GetComponent<CanvasGroup>());
            OpenObj("CrocodileZhang");
            OpenObj("Bird2");
            OpenObj("Heart");

        } else if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20164) {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            // Clearing isGameStart here makes every handler that checks it ignore input during the
            // half-second delay and the teacher's move.
            UIGameManager.Instance.isGameStart = false;
            UIGameManager.Instance.CloseImage(GetComponent<CanvasGroup>());
            OpenObj("CrocodileZhang");
            OpenObj("FishEat1");
            StartCoroutine(Delety());
            //缺口处没有鱼
        }
    }

    IEnumerator Delety() {
        yield return new WaitForSeconds(0.5f);
        CloseObj("CrocodileZhang");
        CloseObj("FishEat1");
        UIGameManager.Instance.OpenImage(GetComponent<CanvasGroup>());
        OpenObj("Teacher");

        GetObj("Teacher").transform.DOMove(GetObj("TeacherEnd").transform.position, 1).OnComplete(() => {
            UIGameManager.Instance.GameOver(0.5f, sprites[0], "失败统一之小溪背景");
        });
    }


}
