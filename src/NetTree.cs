/*
 * Clicking the branch net hides the player and shows PlayerJie. If SafeNet is active, Net drops to
 * NetSuccessEnd and the game completes. Otherwise the game stops at once, and DropNetAndFail drops
 * Net after one second and ends in failure.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// P1树枝网
/// </summary>
public class NetTree : BaseProp {

    public Sprite sprite;
    //失败背景
    public Sprite failSp;

    public void Action() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        UIGameManager.Instance.HidePlayer();

        OpenObj("PlayerJie");

        if (GetObj("SafeNet").activeSelf) {
            GetObj("Net").transform.DOMoveY(GetObj("NetSuccessEnd").transform.position.y, 1f).OnComplete(()=> {
                // This branch does not clear isGameStart before the one-second move, unlike the
                // failure branch.
                UIGameManager.Instance.GameCompelete(0.5f, sprite, "成功之蓝妹");
            });
        } else {
            UIGameManager.Instance.isGameStart = false;
            StartCoroutine(DropNetAndFail());
        }
    }


    IEnumerator DropNetAndFail() {
        yield return new WaitForSeconds(1);
        GetObj("Net").transform.DOMoveY(GetObj("NetFailEnd").transform.position.y, 2f).OnComplete(() => {
            CloseObj("PlayerJie");
            OpenObj("PlayerDown");
            UIGameManager.Instance.GameOver(0.5f, failSp, "失败之墓地");
        });
    }

}
