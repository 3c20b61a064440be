/*
 * Runs a two-phase chase puzzle driven by four DOTween tweens that are created paused. EnterAction
 * installs PlayAction as UIGameManager's enter callback, and PlayAction builds a horizontal and a
 * vertical tween for WeakMenYou and for PlayerYou. Each frame, Update lets WeakMove and PlayMove
 * choose which tween of a pair runs. The choice depends on which side of Mid the figure is on and
 * whether PaoLeft or PaoRight is active. When WeakMenYou's horizontal tween finishes, control
 * passes to PlayerYou, and PlayerYou's horizontal tween finishing wins the level; either vertical
 * tween finishing ends the game.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Grass : BaseProp
{
    /// <summary>
    /// 文弱男移动
    /// </summary>
    private bool isWeakMove;
    /// <summary>
    /// 主角移动
    /// </summary>
    private bool isPlayMove;
    /// <summary>
    /// 0.文弱男墓地1.主角赢2.主角死亡
    /// </summary>
    public Sprite[] sprites;
    /// <summary>
    /// tweener1 and tweener2 move WeakMenYou along x and y, and tweener3 and tweener4 do the same
    /// for PlayerYou. PlayAction sets all four, and they stay null until then, which is why
    /// WeakMove and PlayMove touch them only behind isWeakMove and isPlayMove.
    /// </summary>
    private Tweener tweener1, tweener2,tweener3,tweener4;
    /// <summary>
    /// 0左亚1右亚2左哭3右哭
    /// </summary>
    public Sprite[] weakmens;
    /// <summary>
    /// 0左1右
    /// </summary>
    public Sprite[] players;

    public void EnterAction()
    {
        // Replaces any callback UIGameManager held, so only this prop's PlayAction runs on enter.
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }
    public void PlayAction()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // Setting the flag before the tweens exist is harmless, because Update cannot run until
        // this method returns.
        isWeakMove = true;
        CloseObj("WeakMen");
        OpenObj("WeakMenYou");
        // The end x and end y are read once, here, so moving the WeakMenYouEnd1 or WeakMenYouEnd2
        // markers later does not change these tweens.
        tweener1 = GetObj("WeakMenYou").transform.DOMoveX(GetObj("WeakMenYouEnd1").transform.position.x, 3f).SetEase(Ease.Linear)
            .OnComplete(() =>
            {
                // Reaching the horizontal end starts the second phase: the rocks and Pao objects
                // swap sides, the player is replaced by PlayerYou, and PlayMove takes over.
                isWeakMove = false;
                CloseObj("WeakMenYou");
                CloseObj("Stone2");
                CloseObj("PaoRight");
                OpenObj("Stone3");
                OpenObj("PaoLeft");
                Singleton<UIGameManager>.Instance.HidePlayer();
                OpenObj("PlayerYou");

                isPlayMove = true;
            });
        // The vertical run takes 5 s against the horizontal 3 s, so the figure has more room to be
        // steered down before the horizontal goal is reached.
        tweener2 = GetObj("WeakMenYou").transform.DOMoveY(GetObj("WeakMenYouEnd2").transform.position.y, 5).SetEase(Ease.Linear)
            .OnComplete(() =>
            {
                isWeakMove = false;
                Singleton<UIGameManager>.Instance.isGameStart = false;
                CloseObj("WeakMenYou");
                Singleton<UIGameManager>.Instance.GameOver(1f, sprites[0], "失败之文弱男墓地");
            });

        // PlayerYou reuses WeakMenYou's end markers, so both phases aim at the same horizontal and
        // vertical goals.
        tweener3 = GetObj("PlayerYou").transform.DOMoveX(GetObj("WeakMenYouEnd1").transform.position.x, 3f).SetEase(Ease.Linear)
            .OnComplete(() =>
            {
                Singleton<UIGameManager>.Instance.isGameStart = false;
                isPlayMove = false;
                Singleton<UIGameManager>.Instance.GameCompelete(0.5f, sprites[1],"成功之文弱男取眼镜");
            });
        tweener4 = GetObj("PlayerYou").transform.DOMoveY(GetObj("WeakMenYouEnd2").transform.position.y, 5).SetEase(Ease.Linear)
            .OnComplete(() =>
            {
                isPlayMove = false;
                Singleton<UIGameManager>.Instance.isGameStart = false; 
                CloseObj("PlayerYou");
                Singleton<UIGameManager>.Instance.GameOver(1f, sprites[2], "失败之墓地");
            });

        // DOTween starts new tweens on its own, so they are paused at once; from here only
        // WeakMove and PlayMove decide which one plays.
        tweener1.Pause();
        tweener2.Pause();
        tweener3.Pause();
        tweener4.Pause();
    }


    private void Update()
    {
        WeakMove();
        PlayMove();
    }
    /// <summary>
    /// The horizontal and vertical tweens are never both left playing: whenever one is resumed, the
    /// other is paused. Because each changes only one axis, they resume from the current spot. An
    /// active Pao on the figure's current side pushes it down with weakmens[1]; otherwise it moves
    /// sideways with weakmens[0].
    /// </summary>
    public void WeakMove()
    {
        if (isWeakMove)
        {
            // Strict less-than: an x exactly equal to Mid's counts as the right half, so PaoRight
            // decides there.
            if (GetObj("WeakMenYou").transform.position.x < GetObj("Mid").transform.position.x)
            {
                if (GetObj("PaoLeft").activeSelf)
                {
                    if (tweener1.IsPlaying())
                    {
                        tweener1.Pause();
                    }

                    if (!tweener2.IsPlaying())
                    {
                        tweener2.Play();
                    }
                    // SetNativeSize is needed after each swap so the Image takes the new sprite's
                    // own size.
                    GetObj("WeakMenYou").GetComponent<Image>().sprite = weakmens[1];
                    GetObj("WeakMenYou").GetComponent<Image>().SetNativeSize();
                }
                else
                {
                    if (!tweener1.IsPlaying())
                    {
                        tweener1.Play();
                    }

                    if (tweener2.IsPlaying())
                    {
                        tweener2.Pause();
                    }
                    GetObj("WeakMenYou").GetComponent<Image>().sprite = weakmens[0];
                    GetObj("WeakMenYou").GetComponent<Image>().SetNativeSize();
                }
            }
            else
            {
                if (GetObj("PaoRight").activeSelf)
                {
                    if (tweener1.IsPlaying())
                    {
                        tweener1.Pause();
                    }

                    if (!tweener2.IsPlaying())
                    {
                        tweener2.Play();
                    }
                    GetObj("WeakMenYou").GetComponent<Image>().sprite = weakmens[1];
                    GetObj("WeakMenYou").GetComponent<Image>().SetNativeSize();
                }
                else
                {
                    if (!tweener1.IsPlaying())
                    {
                        tweener1.Play();
                    }

                    if (tweener2.IsPlaying())
                    {
                        tweener2.Pause();
                    }
                    GetObj("WeakMenYou").GetComponent<Image>().sprite = weakmens[0];
                    GetObj("WeakMenYou").GetComponent<Image>().SetNativeSize();
                }
            }
        }
    }
    /// <summary>
    /// Mirrors WeakMove for PlayerYou with tweener3, tweener4 and players[0] or players[1], but it
    /// compares with less-or-equal, so an x exactly at Mid counts as the left half here.
    /// </summary>
    public void PlayMove()
    {
        if (isPlayMove)
        {
            if (GetObj("PlayerYou").transform.position.x <= GetObj("Mid").transform.position.x)
            {
                if (GetObj("PaoLeft").activeSelf)
                {
                    if (tweener3.IsPlaying())
                    {
                        tweener3.Pause();
                    }

                    if (!tweener4.IsPlaying())
                    {
                        tweener4.Play();
                    }
                    GetObj("PlayerYou").GetComponent<Image>().sprite = players[1];
                    GetObj("PlayerYou").GetComponent<Image>().SetNativeSize();
                }
                else
                {
                    if (!tweener3.IsPlaying())
                    {
                        tweener3.Play();
                    }

                    if (tweener3.IsPlaying())
                    {
                        tweener4.Pause();
                    }
                    GetObj("PlayerYou").GetComponent<Image>().sprite = players[0];
                    GetObj("PlayerYou").GetComponent<Image>().SetNativeSize();
                }
            }
            else
            {
                if (GetObj("PaoRight").activeSelf)
                {
                    if (tweener3.IsPlaying())
                    {
                        tweener3.Pause();
                    }

                    if (!tweener4.IsPlaying())
                    {
                        tweener4.Play();
                    }
                    GetObj("PlayerYou").GetComponent<Image>().sprite = players[1];
                    GetObj("PlayerYou").GetComponent<Image>().SetNativeSize();
                }
                else
                {
                    if (!tweener3.IsPlaying())
                    {
                        tweener3.Play();
                    }

                    if (tweener4.IsPlaying())
                    {
                        tweener4.Pause();
                    }
                    GetObj("PlayerYou").GetComponent<Image>().sprite = players[0];
                    GetObj("PlayerYou").GetComponent<Image>().SetNativeSize();
                }
            }
        }
    }
}
