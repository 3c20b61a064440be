/*
 * Action ends the play if any of Spider1, Spider2, Spider3 or SpiderDown2 is active. It locks
 * input, sends each active one to SpiderEnd with a growing delay, and runs the player to
 * PlayerRunEnd1 in 1.8 s before GameOver. When none of them is active, it does nothing.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Spider : BaseProp
{

    public Sprite[] sprites;

    private float timer;

    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        if (GetObj("Spider1").activeSelf || GetObj("Spider2").activeSelf ||
            GetObj("Spider3").activeSelf || GetObj("SpiderDown2").activeSelf)
        {
            UIGameManager.Instance.isGameStart = false;

            if (GetObj("Spider1").activeSelf)
                SpiderMove(GetObj("Spider1"));

            if (GetObj("Spider2").activeSelf)
                SpiderMove(GetObj("Spider2"));

            if (GetObj("Spider3").activeSelf)
                SpiderMove(GetObj("Spider3"));


            if (GetObj("SpiderDown2").activeSelf)
                SpiderMove(GetObj("SpiderDown2"));

            CloseObj("PlayerTurn");

            OpenObj("PlayerRun");

            GetObj("PlayerRun").transform.DOMove(GetObj("PlayerRunEnd1").transform.position, 1.8f).OnComplete(() =>
            {
                CloseObj("PlayerRun");

                OpenObj("PlayerXia2");

                UIGameManager.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
            });
        }
    }

    void SpiderMove(GameObject spider)
    {
        // Nothing in this class resets timer, so delays keep growing: with all four active on the
        // first call they are 0.2, 0.4, 0.6 and 0.8 s.
        timer += 0.2f;

        if (spider.activeSelf)
            spider.transform.DOMove(GetObj("SpiderEnd").transform.position, 2).SetDelay(timer);
    }
}
