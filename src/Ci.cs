/*
 * Responds to an item used on this prop: EnterAction registers PlayAction as UIGameManager's
 * enterAction, and PlayAction picks a branch by the current item's id, takes the item away and
 * runs a short sequence of opened and closed scene objects. NetDown must first be opened by the
 * 20142 branch before the 20143 and 20144 branches can fire. The coroutines wait half a second
 * before their DOTween moves.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Ci : BaseProp
{
        public void EnterAction()
        {
                // Assignment replaces whatever handler another prop registered, so only this
                // prop's PlayAction answers the next item use.
                Singleton<UIGameManager>.Instance.enterAction = null;
                Singleton<UIGameManager>.Instance.enterAction = PlayAction;
        }

        public void PlayAction()
        {
                // Item use is ignored while isGameStart is false, for example while Delety's
                // spider sequence is still running.
                if (!Singleton<UIGameManager>.Instance.isGameStart)
                {
                        return;
                }



                if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20142)
                {
                        Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
                        OpenObj("NetDown");
                }
                else if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20143 && GetObj("NetDown").activeSelf)
                {
                        // This branch and the next need NetDown active, which only the 20142
                        // branch arranges; without it these ids fall through and nothing is taken.
                        Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
                        // Set back to true only in Delety's last tween callback, about 2.5 s later
                        // (0.5 s wait plus two 1 s moves).
                        Singleton<UIGameManager>.Instance.isGameStart = false;
                        OpenObj("Mosquito2");
                        StartCoroutine(Delety());
                }
                else if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20144 && GetObj("NetDown").activeSelf)
                {
                        Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
                        OpenObj("Mosquito3");
                        StartCoroutine(Delety2());
                }
                else if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20140)
                {
                        Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
                        OpenObj("QiQiuBreak");
                        StartCoroutine(Delety3());
                }
        }

        IEnumerator Delety3()
        {
                yield return new WaitForSeconds(0.5f);
                CloseObj("QiQiuBreak");
                OpenObj("Black");
                OpenObj("Black1");
                CloseObj("CandleFire");
                OpenObj("CandleClose");
        }

        IEnumerator Delety()
        {
                yield return new WaitForSeconds(0.5f);
                CloseObj("SpiderDown2");
                OpenObj("SpiderDown1");
                // SpiderDown1 flies to Mosquito2; on arrival the two spider objects swap and
                // SpiderDown2 flies back to its own starting spot.
                GetObj("SpiderDown1").transform.DOMove(GetObj("Mosquito2").transform.position, 1f).OnComplete(
                () =>
                {
                        CloseObj("Mosquito2");
                        // The start position must be captured before the next line overwrites it,
                        // or the return trip would have no target.
                        var end = GetObj("SpiderDown2").transform.position;
                        GetObj("SpiderDown2").transform.position = GetObj("SpiderDown1").transform.position;
                        CloseObj("SpiderDown1");
                        OpenObj("SpiderDown2");
                        GetObj("SpiderDown2").transform.DOMove(end, 1f).OnComplete(() =>
                        {
                                CloseObj("SpiderDown2");
                                // The visible spider ends at the original spot, as SpiderDown1.
                                GetObj("SpiderDown1").transform.position = end;
                                OpenObj("SpiderDown1");
                                Singleton<UIGameManager>.Instance.isGameStart = true;
                        });
                }
                );
        }
        IEnumerator Delety2()
        {
                yield return new WaitForSeconds(0.5f);
                CloseObj("SpiderDown2");
                OpenObj("SpiderDown1");
                GetObj("SpiderDown1").transform.DOMove(GetObj("Mosquito3").transform.position, 1f).OnComplete(
                () =>
                {
                        CloseObj("Mosquito3");
                        CloseObj("SpiderDown1");
                        // This path ends with SpiderDIeDown shown and has no return trip.
                        OpenObj("SpiderDIeDown");
                }
                );
        }
}
