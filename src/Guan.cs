/*
 * Plays a fixed-length cutscene that ends the level as a success. PlayAction takes the held item
 * without checking its id, stops play and starts Delety, which swaps objects on timed waits. After
 * the last step, a tween of SonMove calls GameCompelete when it finishes.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class Guan : BaseProp
{
    public Sprite sprite;
    public void EnterAction()
    {
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }
    public void PlayAction()
    {
        // Unlike most props, this one has no isGameStart check and no item id check, so any held
        // item is consumed.
        Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
        Singleton<UIGameManager>.Instance.isGameStart = false;
        CloseObj("Water1");
        OpenObj("GuanSai");
        StartCoroutine(Delety());
    }
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1f);
        OpenObj("Water2");
        // Sound is played only when a SoundManager instance exists, so the scene still runs
        // without one.
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.MuSai);
        }
        yield return new WaitForSeconds(0.5f);
        OpenObj("TeacherTurn");
        CloseObj("Teacher");
        //受伤动画
        GetObj("TeacherTurn").transform.DOMoveX(GetObj("TeacherEnd").transform.position.x, 2f).SetEase(Ease.Linear);
        yield return new WaitForSeconds(0.5f);
        CloseObj("Player");
        OpenObj("PlayerTurn");
        //过来动画
        GetObj("PlayerTurn").transform.DOMoveX(GetObj("PlayerEnd").transform.position.x, 1.5f);
        // Started 0.5 s into the teacher's 2 s tween, this 2 s wait outlasts both moves: the
        // teacher finishes 1.5 s into it and the player's 1.5 s tween finishes at its end.
        yield return new WaitForSeconds(2f);

        CloseObj("PlayerTurn");
        CloseObj("TeacherTurn");
        OpenObj("Tent");
        OpenObj("Son");
        yield return new WaitForSeconds(2);
        // Four 0.5 s swaps alternate SonLeft and SonRight, for 2 s before SonMove appears.
        CloseObj("Son");
        OpenObj("SonLeft");
        yield return new WaitForSeconds(0.5f);
        CloseObj("SonLeft");
        OpenObj("SonRight");
        yield return new WaitForSeconds(0.5f);
        CloseObj("SonRight");
        OpenObj("SonLeft");
        yield return new WaitForSeconds(0.5f);
        CloseObj("SonLeft");
        OpenObj("SonRight");
        yield return new WaitForSeconds(0.5f);
        CloseObj("SonRight");
        OpenObj("SonMove");
        // Completion comes about 10 s after PlayAction: 8 s of waits plus this 2 s tween.
        GetObj("SonMove").transform.DOMoveX(GetObj("SonMoveEnd").transform.position.x, 2).OnComplete(() => {
            Singleton<UIGameManager>.Instance.GameCompelete(0.5f, sprite, "成功统一之新手关");
        });
    }
}
