/*
 * Coordinates the spider and its web. Using item 20134 while the spider is at least one unit from
 * SpiderEndPos shows MosquitoZhan and moves the spider there. Clicking the web once the spider is
 * within one unit opens raycasts on MatchTopArea and removes the top web. Clicking it earlier
 * drops the spider and ends the game.
 */
using DG.Tweening;
using System;
using UnityEngine;

/// <summary>
/// P1蜘蛛网
/// </summary>
public class SpiderNet :BaseProp{

    public Sprite failSp;

    public void Action() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        // Vector3.Distance is never negative, so Mathf.Abs does not change the value. A distance
        // of exactly 1 counts as arrived here and also still allows the item use below.
        if (Mathf.Abs(Vector3.Distance(GetObj("Spider").transform.position, GetObj("SpiderEndPos").transform.position))<=1) {

            UIGameManager.Instance.OpenImageRaycast(GetObj("MatchTopArea"));
            CloseObj("SpiderNetTop");
        } else {

            UIGameManager.Instance.isGameStart = false;
            GetObj("Spider").transform.DOMoveY(GetObj("EndPos").transform.position.y, 2).OnComplete(()=> {
                UIGameManager.Instance.HidePlayer();
                OpenObj("PlayerXia");
                UIGameManager.Instance.GameOver(1f, failSp, "失败之墓地");
            });
        }

    }

    //玩家操作
    public void EnterAction() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayerAction;
    }

    public void PlayerAction() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        if(UIGameManager.Instance.currentItemGrid.GetItem().id == 20134 && Mathf.Abs(Vector3.Distance(GetObj("Spider").transform.position, GetObj("SpiderEndPos").transform.position)) >= 1) {

            UIGameManager.Instance.currentItemGrid.TakeAway();
            OpenObj("MosquitoZhan");
            GetObj("Spider").transform.DOMove(GetObj("SpiderEndPos").transform.position,1f);
        }

    }
}
