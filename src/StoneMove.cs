/*
 * Start wires rightBtn to Move. Each click then locks input, counts the move, and after 0.5 s
 * drops the next stone. The first and second clicks drop Stone1 and Stone2 and reopen input 2 s
 * later, and the third drops Stone3 and ends in GameOver.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class StoneMove : BaseProp
{


    public Button rightBtn;
    public Sprite[] sprites;

    /// <summary>
    /// Counts accepted clicks; values above 3 match no branch in Delety.
    /// </summary>
    int moveCount = 0;
    protected override void Start()
    {
        base.Start();

        rightBtn.onClick.AddListener(Move);
    }

    //右移动
    public void Move()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        UIGameManager.Instance.isGameStart = false;

        moveCount++;

        StartCoroutine(Delety());

    }

    /// <summary>
    /// The 0.5 s wait comes before moveCount is read, so each stone starts moving half a second
    /// after its click.
    /// </summary>
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(0.5f);

        if (moveCount == 1)
        {

            GetObj("Stone1").transform.DOMove(GetObj("StoneDown1").transform.position, 2).OnComplete(() =>
            {

                UIGameManager.Instance.isGameStart = true;
            });

        }

        if (moveCount == 2)
        {

            GetObj("Stone2").transform.DOMove(GetObj("StoneDown2").transform.position, 2).OnComplete(() =>
            {

                UIGameManager.Instance.isGameStart = true;
            });
        }

        if (moveCount == 3)
        {

            GetObj("Stone3").transform.DOMove(GetObj("StoneDown3").transform.position, 2).OnComplete(() =>
            {

                UIGameManager.Instance.GameOver(1, sprites[0], "失败之马尾妹墓地");
            });
        }
    }


}
