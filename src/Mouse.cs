/*
 * Using item 20161 plays the snake's exit and then resumes play. PlayAction stops the game, and
 * Delety removes Snake, runs SnakeRun off-screen and turns isGameStart back on.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class Mouse : BaseProp
{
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
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20161)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            OpenObj("MouseDie");
            Singleton<UIGameManager>.Instance.isGameStart = false;
            // Play stays paused for about 2.5 s: a 1 s wait, a 0.5 s wait and a 1 s tween.
            StartCoroutine(Delety());
        }
    }
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1f);
        CloseObj("MouseDie");
        OpenObj("SnakeRun");
        // Snake is destroyed, not just hidden, so later GetObj lookups for it cannot find a live
        // object.
        Destroy(GetObj("Snake"));
        yield return new WaitForSeconds(0.5f);
        GetObj("SnakeRun").transform.DOMoveX(GetObj("SnakeRunEnd").transform.position.x, 1).OnComplete(() =>
        {
            Singleton<UIGameManager>.Instance.isGameStart = true;
            CloseObj("SnakeRun");
        });
    }
}
