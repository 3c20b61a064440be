/*
 * Handles a tap on the stunner prop and picks one of two scripted endings. If any spider object is
 * still visible, input is locked, every visible spider tweens toward SpiderEnd with staggered
 * delays, the player runs off and a failure ending follows. Otherwise the stunner and the player
 * both run to StunnerRunEnd, the hole slides open and the Delety coroutine finishes with a success
 * ending. sprites must hold at least two entries: index 0 is the failure image and index 1 the
 * success image.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Stunner : BaseProp
{
    public Sprite[] sprites;

    /// <summary>
    /// Delay accumulator for SpiderMove. It only grows, so each spider sent off in one tap starts
    /// 0.5 seconds after the one before it.
    /// </summary>
    float timer;
    public void Action()
    {

        // isGameStart doubles as an input lock, so taps made while it is false are ignored.
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        if (GetObj("Spider1").activeSelf|| GetObj("Spider2").activeSelf || GetObj("Spider3").activeSelf || GetObj("SpiderDown2").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            if (GetObj("Spider1").activeSelf)
            {
              SpiderMove( GetObj("Spider1"));
            }
            if (GetObj("Spider2").activeSelf)
            {
                SpiderMove(GetObj("Spider2"));
            }
            if (GetObj("Spider3").activeSelf)
            {
                SpiderMove(GetObj("Spider3"));
            }
            if (GetObj("SpiderDown2").activeSelf)
            {
                SpiderMove(GetObj("SpiderDown2"));
            }
            CloseObj("PlayerTurn");
            OpenObj("PlayerRun");
            GetObj("PlayerRun").transform.DOMove(GetObj("PlayerRunEnd1").transform.position, 2).OnComplete(() =>
            {
                CloseObj("PlayerRun");
                OpenObj("PlayerXia2");
            });
            Singleton<UIGameManager>.Instance.GameOver(2.5f, sprites[0], "失败之墓地");
            return;
        }
        GetComponent<Image>().enabled = false;
        OpenObj("StunnerRun");
        GetObj("StunnerRun").transform.DOMove(GetObj("StunnerRunEnd").transform.position, 1.5f).SetEase(Ease.Linear).OnComplete(() =>
        {
            CloseObj("StunnerRun");

        });
        Singleton<UIGameManager>.Instance.HidePlayer();
        OpenObj("PlayerRun");
        GetObj("PlayerRun").transform.DOMove(GetObj("StunnerRunEnd").transform.position, 1.5f).SetEase(Ease.Linear).OnComplete(() =>
        {
            CloseObj("PlayerRun");
            OpenObj("Hole");
            OpenObj("Hole2");
            OpenObj("BlueMen");
            GetObj("Hole").transform.DOMoveX(GetObj("HoleEnd").transform.position.x, 1).OnComplete(() =>
            {
                StartCoroutine(Delety());

            });
        });
    }


    void SpiderMove(GameObject spider)
    {

        timer += 0.5f;
        if (spider.activeSelf)
        {
            // Example: with Spider1 and SpiderDown2 visible, the first waits 0.5 s and the second
            // 1.0 s before its 2-second move.
            spider.transform.DOMove(GetObj("SpiderEnd").transform.position, 2).SetDelay(timer);
        }
        
    }
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1);
        CloseObj("BlueMen");
        OpenObj("BlueMenDong");
        GetObj("BlueMenDong").transform.DOMove(GetObj("BlueMenDongEnd").transform.position, 2).OnComplete(() =>
        {
            CloseObj("BlueMenDong");
            Singleton<UIGameManager>.Instance.GameCompelete(0.5f, sprites[1], "成功之万人迷的感谢");

        });
    }
}
