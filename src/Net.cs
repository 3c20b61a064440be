/*
 * Drives the hanging net. Action plays the animator for 1.5 seconds and, on the first call only,
 * moves Leaf to LeafEnd and then reveals LeafArea. Using item 20118 stops the game and drops the
 * net. If SafeNet is shown, the game ends in completion. Otherwise the hole and the fallen player
 * appear, and Delety2 brings the teacher in before a game over.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1网
/// </summary>
public class Net : BaseProp{

    /// <summary>
    /// Acts as a once-only flag: it is 0 until the first Action and then 1, so the leaf tween runs
    /// once.
    /// </summary>
    int num;

    //成功背景
    public Sprite sprite;

    //失败背景
    public Sprite failSp;

    public void Action() {

        // Each call re-enables the animator and starts its own Delety, and whichever coroutine
        // finishes first disables it.
        GetComponent<Animator>().enabled = true;

        if (num == 0) {
            GetObj("Leaf").transform.DOMove(GetObj("LeafEnd").transform.position,2f).OnComplete(()=> {
                OpenObj("LeafArea");
            });
            num = 1;
        }

        StartCoroutine(Delety());
    }

    IEnumerator Delety() {
        yield return new WaitForSeconds(1.5f);
        GetComponent<Animator>().enabled = false;
    }

    //点击操作
    public void EnterAction() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayerAction;
    }

    public void PlayerAction() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20118) {

            UIGameManager.Instance.isGameStart = false;
            UIGameManager.Instance.currentItemGrid.TakeAway();
            //有蓝妹
            if (GetObj("SafeNet").activeSelf) {
                transform.DOMoveY(GetObj("NetSuccessEnd").transform.position.y, 1).OnComplete(() => {
                    UIGameManager.Instance.GameCompelete(0.5f, sprite, "成功之蓝妹");
                });
            } else {//未遇到蓝妹

                transform.DOMoveY(GetObj("NetFailEnd").transform.position.y, 2).OnComplete(() => {
                    UIGameManager.Instance.CloseImage(GetComponent<CanvasGroup>());
                    OpenObj("Hole");
                    UIGameManager.Instance.HidePlayer();
                    OpenObj("PlayerXia");
                    StartCoroutine(Delety2());
                });
            }
        }
    }

    IEnumerator Delety2() {
        yield return new WaitForSeconds(2);
        OpenObj("Teacher");
        GetObj("Teacher").transform.DOMoveX(GetObj("TeacherEnd").transform.position.x, 1f).OnComplete(() => {
            UIGameManager.Instance.GameOver(0.5f, failSp, "失败统一之寺庙背景");
        });
    }

}
