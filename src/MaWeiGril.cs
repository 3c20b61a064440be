/*
 * Uses item 20130 to play a scripted success ending. PlayAction takes the item, hides the player
 * and stops play, then Delety runs the scene on timed waits while chained tweens move the figures
 * and scroll the background.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class MaWeiGril : BaseProp
{
    /// <summary>
    /// 0灰2个，1灰1个
    /// </summary>
    public Sprite[] sprites;
    public void EnterAction()
    {
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }
    public void PlayAction()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20130)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            Singleton<UIGameManager>.Instance.HidePlayer();
            Singleton<UIGameManager>.Instance.isGameStart = false;
            StartCoroutine(Delety());
        }
    }
    IEnumerator Delety()
    {
        // The PlayerChan1 and PlayerChan2 frames alternate four times at 0.3 s each, so the
        // flicker lasts 1.2 s.
        OpenObj("PlayerChan1");
        yield return new WaitForSeconds(0.3f);
        CloseObj("PlayerChan1");
        OpenObj("PlayerChan2");
        yield return new WaitForSeconds(0.3f);
        CloseObj("PlayerChan2");
        OpenObj("PlayerChan1");
        yield return new WaitForSeconds(0.3f);
        CloseObj("PlayerChan1");
        OpenObj("PlayerChan2");
        yield return new WaitForSeconds(0.3f);
        CloseObj("PlayerChan2");
        OpenObj("PlayerTurn");

        CloseObj("MaWeiGril");
        OpenObj("MaWeiGrilRun");
        // Three 1 s steps run in a chain: MaWeiGrilRun moves, then PlayerRun moves, then the
        // background scrolls to local y -1920.
        GetObj("MaWeiGrilRun").transform.DOMoveX(GetObj("BirdFlyEnd").transform.position.x, 1).OnComplete(() =>
        {
            CloseObj("MaWeiGrilRun");
            CloseObj("PlayerTurn");
            OpenObj("PlayerRun");
            GetObj("PlayerRun").transform.DOMove(GetObj("PlayerRunEnd").transform.position, 1).OnComplete(() =>
            {
                CloseObj("PlayerRun");
                Singleton<UIGameManager>.Instance.scene.bg.transform.DOLocalMoveY(-1920, 1);
                });
        });

        // 3.3 s covers the 3 s tween chain started above plus a 0.3 s margin; the coroutine does
        // not wait for the tweens, so this value must change if their durations do.
        yield return new WaitForSeconds(3.3f);
        CloseObj("BlueMenHave");
        OpenObj("BlueMen");
        yield return new WaitForSeconds(2.0f);
        CloseObj("BlueMen");
        OpenObj("Bird2");
        OpenObj("BlueMenNo");
        yield return new WaitForSeconds(0.5f);
        GetObj("BlueMenNo").transform.DOMove(GetObj("Bird2End").transform.position, 2).OnComplete(() =>
        {
            // The first title is null; the second sprite and title pair goes with sprites[0].
            Singleton<UIGameManager>.Instance.GameCompelete(0.5f, sprites[1], null, sprites[0], "成功之马尾妹（小成就）");
        });
        GetObj("Bird2").transform.DOMove(GetObj("Bird2End").transform.position, 2);
    }
}
