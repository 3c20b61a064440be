/*
 * Collects several rope interactions, each guarded by isGameStart. Action plays a climb and fall
 * that leads to the teacher and a failure. Action4 picks up the rope and fails if Fire is showing.
 * ActionS4 fails straight away. PlayerAction reveals the rope area for item 20112. ActionS5 trades
 * two copies of item 20103 for prop. PlayerActionS15 combines the rope with one of three items.
 */
using DG.Tweening;
using DG.Tweening.Core;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// P1绳子
/// </summary>
public class Rope : BaseProp{

    //失败背景
    public Sprite sprite;

    /// <summary>
    /// Used only by ActionS4; the other failure endings use sprite.
    /// </summary>
    public Sprite failSp;

    public void Action() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        UIGameManager.Instance.isGameStart = false;

        UIGameManager.Instance.HidePlayer();
        OpenObj("PlayerUp");
        // The nested tweens run in order: up to PlayerUpEnd in two seconds, down to PlayerDown in
        // one, then the teacher walks in for one second before the game over.
        GetObj("PlayerUp").transform.DOMoveY(GetObj("PlayerUpEnd").transform.position.y,2f).OnComplete(()=> {
            GetObj("PlayerUp").transform.DOMoveY(GetObj("PlayerDown").transform.position.y,1f).OnComplete(()=> {

                CloseObj("PlayerUp");
                OpenObj("PlayerDown");
                if(SoundManager.Instance!=null) SoundManager.Instance.PlayEffect(SoundType.Shuai);
                OpenObj("Teacher");
                GetObj("Teacher").transform.DOMoveX(GetObj("TeacherEnd").transform.position.x,1f).OnComplete(()=> {
                    UIGameManager.Instance.GameOver(0.5f,sprite, "失败统一之寺庙背景");
                });
            });
 
        });

    }

    public void Action4() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        // The rope is added before the Fire check, so it goes into the pack on both outcomes.
        ItemPack.Instance.PutIn(GetComponent<Prop>());
        UIGameManager.Instance.CloseImage(GetObj("Cloth").GetComponent<CanvasGroup>());
        OpenObj("ClothFan");

        // Only a visible Fire object turns picking up the rope into a failure; otherwise play
        // continues with ClothFan shown.
        if (GetObj("Fire").activeSelf) {
            UIGameManager.Instance.isGameStart = false;
            UIGameManager.Instance.HidePlayer();
            OpenObj("PlayerXia");
            OpenObj("ClothFire");
            StartCoroutine(Delety());
        }
    }

    IEnumerator Delety() {
        yield return new WaitForSeconds(2);
        UIGameManager.Instance.GameOver(0.2f, sprite, "失败之墓地");
    }

    public void ActionS4() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        UIGameManager.Instance.isGameStart = false;

        UIGameManager.Instance.HidePlayer();

        OpenObj("PlayerDiao");

        // Called without a name argument, unlike the other game-over calls here.
        UIGameManager.Instance.GameOver(1f, failSp);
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

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20112) {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            UIGameManager.Instance.CloseImage(GetComponent<CanvasGroup>());
            OpenObj("ShengZi");
            OpenObj("Area");

        }
    }

    public void ActionS5() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        // Exactly two copies of item 20103 are swapped for prop. Any other count, such as one or
        // three, adds this object's own Prop instead.
        if (ItemPack.Instance.HaveItemNum(20103) == 2) {
            ItemPack.Instance.RemveItem(20103);
            ItemPack.Instance.RemveItem(20103);
            ItemPack.Instance.PutIn(prop);
        } else {
            ItemPack.Instance.PutIn(GetComponent<Prop>());
        }
        

        // rope is destroyed on both branches, after the pack has been updated.
        Destroy(rope);
    }

    public Prop prop;
    public GameObject rope;

    //S15玩家操作
    public void EnterActionS15() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayerActionS15;
    }

    public void PlayerActionS15() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        // Each matching item is taken away, shows a combined rope object and hides Rope, then
        // returns, so only one branch runs per use.
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20145) {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            OpenObj("RopeAndVine");
            CloseObj("Rope");
            return;
        }

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20119) {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            OpenObj("RopeAndAxe");
            CloseObj("Rope");
            return;
        }

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20147) {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            OpenObj("RopeAndGuan");
            CloseObj("Rope");
            return;
        }
    }

}
