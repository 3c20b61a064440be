/*
 * Props with several separate click and item flows that share clickCount and canClick. Action
 * reveals a banana and runs Delety, which animates the monkey and slides and shrinks the stick,
 * making it clickable only once it arrives. Action2 shakes CirrusRight on the first two clicks
 * and, on the third, drops a stone and ends the game. PlayerAction reacts to items 20123 and
 * 20122. ActionS9 walks through four shakes that each reveal something, and the last can end the
 * game.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Rattan : BaseProp
{
    /// <summary>
    /// Shared by Action2 and ActionS9, so an object wired to both counts clicks from each.
    /// </summary>
    private int clickCount;
    public Sprite failSp;
    public Sprite successSp;

    public void Action()
    {
        // CloseImage receives this object's CanvasGroup, so the object needs one.
        UIGameManager.Instance.CloseImage(GetComponent<CanvasGroup>());
        OpenObj("CirrusLeftDown");
        OpenObj("Banana");
        StartCoroutine(Delety());
    }

    IEnumerator Delety()
    {
        yield return new WaitForSeconds(0.5f);
        CloseObj("MonkeyRight");
        OpenObj("MonkeyMid");
        yield return new WaitForSeconds(0.5f);
        CloseObj("MonkeyMid");
        CloseObj("Banana");
        OpenObj("MonkeyEat");
        OpenObj("StickStart");
        // raycastTarget is turned on only when the 3 s move finishes, so the stick can't be
        // clicked mid-flight; DOScale shrinks it to 0.7 over the same 3 s.
        GetObj("StickStart").transform.DOMove(GetObj("StickEnd").transform.position, 3).OnComplete(() =>
        {
            GetObj("StickStart").GetComponent<Image>().raycastTarget = true;
        });
        GetObj("StickStart").transform.DOScale(0.7f, 3);
    }
    /// <summary>
    /// Blocks clicks while a shake tween runs; it is set back to true in an OnComplete callback or
    /// a reveal step.
    /// </summary>
    bool canClick =true;
    public void Action2()
    {
        if(!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        if(canClick)
        {
            clickCount++;
            // Example: clicks one and two each shake CirrusRight for 1 s; a third click, made
            // after the second shake ends, locks input and starts the fail sequence.
            if (clickCount==3)
            {
                UIGameManager.Instance.isGameStart = false;
                UIGameManager.Instance.CloseImage(GetObj("CirrusRight").GetComponent<CanvasGroup>());
                OpenObj("CirrusRightDown");
                OpenObj("StoneBig");
                // Chained tweens: a 2 s stone drop, then a 2 s teacher move, then GameOver with a
                // 0.5 s delay.
                GetObj("StoneBig").transform.DOMoveY(GetObj("StoneBigEnd").transform.position.y, 2).OnComplete(() =>
                {
                    OpenObj("Teacher");
                    GetObj("Teacher").transform.DOMoveX(GetObj("TeacherEnd").transform.position.x, 2).OnComplete(() =>
                    {
                        UIGameManager.Instance.GameOver(0.5f, failSp,"失败之墓地");
                    });
                });   
            }
            else
            {
                canClick = false;
                GetObj("CirrusRight").transform.DOShakePosition(1,new Vector3(20,0)).OnComplete(() =>
                {
                    canClick = true;
                });
            }

           
        }

    }
    public void EnterAction()
    {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayerAction;
    }

    /// <summary>
    /// Runs without checking isGameStart, and it reads currentItemGrid's item directly.
    /// </summary>
    public void PlayerAction()
    {
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20123)
        {
            UIGameManager.Instance.isGameStart = false;
            UIGameManager.Instance.HidePlayer();
            // Delety2 animates the player while the Teacher tween, delayed 1 s, moves for 1 s
            // before GameOver is called.
            StartCoroutine(Delety2());
            GetObj("Teacher").transform.DOMoveX(GetObj("TeacherEnd").transform.position.x, 1).SetDelay(1).OnComplete(() =>
            {
                UIGameManager.Instance.GameOver(0.5f, failSp,"失败统一之树林背景");
            });
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20122)
        {
            UIGameManager.Instance.isGameStart = false;
            UIGameManager.Instance.CloseImage(GetObj("CirrusGood").GetComponent<CanvasGroup>());
            OpenObj("CirrusBad");
            UIGameManager.Instance.OpenImageRaycast(GetObj("Road"));
            UIGameManager.Instance.isGameStart = true;
        }
    }
    IEnumerator Delety2()
    {
        // Alternates the two take frames every 0.2 s for as long as the coroutine runs;
        // OpenObj("Teacher") repeats on each pass.
        while (true)
        {
            CloseObj("PlayerTake2");
            OpenObj("PlayerTake");
            yield return new WaitForSeconds(0.2f);
            CloseObj("PlayerTake");
            OpenObj("PlayerTake2");
            yield return new WaitForSeconds(0.2f);
            OpenObj("Teacher");
        }

    }

    public void ActionS9()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // canClick is cleared before the shake. Each Show step sets it back except ShowSnake, so
        // clicks after the fourth stay blocked.
        if (canClick)
        {
            canClick = false;
            clickCount++;
            // Example: the second click, made after the first shake and ShowRubblish finish,
            // shakes Cirrus for 1 s and then runs ShowChong.
            switch (clickCount)
            {
                case 1:
                    RattanShake(ShowRubblish);
                    break;
                case 2:
                    RattanShake(ShowChong);
                    break;
                case 3:
                    RattanShake(ShowChan);
                    break;
                case 4:
                    RattanShake(ShowSnake);
                    break;
                default:
                    break;
            }

        }

    }

    /// <summary>
    /// play runs only after the 1 s shake completes; a null play is skipped by the ?. call.
    /// </summary>
    void RattanShake(System.Action play=null)
    {
        GetObj("Cirrus").transform.DOShakePosition(1, new Vector3(5, 0, 0)).OnComplete(() =>
        {
            play?.Invoke();
        });
    }

    private void ShowRubblish()
    {
        // canClick is restored at once rather than after the 0.5 s move, so the next click can
        // start while Rubblish is still moving; ShowChong and ShowChan do the same.
        canClick = true;
        OpenObj("Rubblish");
        GetObj("Rubblish").transform.DOMove(GetObj("RubblishEnd").transform.position, 0.5f).OnComplete(() =>
        {

        });
    }

    private void ShowChong()
    {
        OpenObj("BlueChong");
        GetObj("BlueChong").transform.DOMove(GetObj("RubblishEnd").transform.position, 0.5f).OnComplete(() =>
        {

        });
        canClick = true;
    }

    private void ShowChan()
    {
        OpenObj("ChangHand");
        GetObj("ChangHand").transform.DOMove(GetObj("RubblishEnd").transform.position, 0.5f).OnComplete(() =>
        {
            // SnakeWei appears only when ChangHand's move ends, and ShowSnake depends on it being
            // active.
            OpenObj("SnakeWei");
        });
        canClick = true;
    }

    private void ShowSnake()
    {
        // If SnakeWei is inactive, the fourth shake does nothing.
        if(GetObj("SnakeWei").activeSelf)
        {
            UIGameManager.Instance.isGameStart = false;
            CloseObj("SnakeWei");
            OpenObj("SnakeTurn");
            // After the 0.5 s move, the player is hidden and GameOver is called with a 1 s delay
            // and failSp.
            GetObj("SnakeTurn").transform.DOMove(GetObj("SnakeEnd").transform.position, 0.5f).OnComplete(() =>
            {
                UIGameManager.Instance.HidePlayer();
                OpenObj("PlayerXia");
                UIGameManager.Instance.GameOver(1, failSp);
            });
        }

    }
}
