/*
 * Handles item 20129 used on the snake, once EnterAction has made PlayAciton the manager's
 * enterAction. The item is taken away, input is locked, and the snake and bird tweens run until
 * the snake reaches BirdFlyEnd's x.
 */
using DG.Tweening;
using UnityEngine;

public class Snake : BaseProp
{

    public void EnterAction()
    {
        UIGameManager.Instance.enterAction = null;

        UIGameManager.Instance.enterAction = PlayAciton;
    }

    public void PlayAciton()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        switch (UIGameManager.Instance.currentItemGrid.GetItem().id)
        {

            case 20129:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                // The lock lasts 3 s: the 1 s move to SnakeEnd plus the 2 s move along x. The
                // bird's 3 s flight below runs alongside and ends at the same time.
                UIGameManager.Instance.isGameStart = false;

                CloseObj("SnakeWei");

                OpenObj("SnakeTurn");

                //蛇巢穴走至终点
                GetObj("SnakeTurn").transform.DOMove(GetObj("SnakeEnd").transform.position, 1).OnComplete(() =>
                {
                    //蛇叼着鸟飞至终点结束
                    GetObj("SnakeTurn").transform.DOMoveX(GetObj("BirdFlyEnd").transform.position.x, 2).OnComplete(() =>
                    {
                        //游戏继续开始
                        UIGameManager.Instance.isGameStart = true;

                        //树叶变成可拿取
                        GetObj("CirrusArea").GetComponent<MergeProp>().propType = PropType.Click;

                        CloseObj("SnakeTurn");

                        CloseObj("BirdFlyEnd");
                    });
                });

                OpenObj("BirdFly");

                //鸟飞至终点
                GetObj("BirdFly").transform.DOMoveX(GetObj("BirdFlyEnd").transform.position.x, 3);


                break;
        }
    }

}
