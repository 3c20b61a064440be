/*
 * Groups several stone interactions, each behind its own public entry point, sharing the manager's
 * isGameStart flag as an input lock and sprites for result screens. ActionS19, ActionS24 and
 * ActionS8 react to a direct call. PlayAction, PlayActionS23 and PlayActionS17 react to items, and
 * each needs its matching EnterAction method to have registered it as the manager's enterAction
 * first. ActionS21 moves a stone between two x positions, guarded by its own canClick flag instead
 * of isGameStart.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Stone : BaseProp
{

    public Sprite[] sprites;
    public Prop prop;

    public void ActionS19()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        // Neither branch below sets isGameStart back, since both end in a result screen.
        UIGameManager.Instance.isGameStart = false;

        // If Crocodile is visible (alpha above 0), the run stops at PlayerRunMid and Delety plays
        // the eating ending; at alpha 0 the player runs to PlayerRunEnd and GameCompelete shows
        // sprites[1] and sprites[2].
        if (GetObj("Crocodile").GetComponent<CanvasGroup>().alpha > 0)
        {
            UIGameManager.Instance.HidePlayer();

            OpenObj("PlayerRun");

            GetObj("PlayerRun").transform.DOMoveX(GetObj("PlayerRunMid").transform.position.x, 1.5f);

            StartCoroutine(Delety());
        }
        else
        {
            UIGameManager.Instance.HidePlayer();

            OpenObj("PlayerRun");

            GetObj("PlayerRun").transform.DOMoveX(GetObj("PlayerRunEnd").transform.position.x, 2).OnComplete(() =>
            {
                UIGameManager.Instance.GameCompelete(0.5f, sprites[1], "成功统一之小溪背景",
                                sprites[2], "鳄鱼与小蓝鸟（小成就）");
            });
        }
    }

    /// <summary>
    /// Runs alongside the 1.5 s run: at 1 s Crocodile becomes CrocodileZhang, and at 1.5 s the
    /// runner is closed and CrocodileEat opened before GameOver.
    /// </summary>
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1);

        CloseObj("Crocodile");

        OpenObj("CrocodileZhang");

        yield return new WaitForSeconds(0.5f);

        CloseObj("PlayerRun");

        CloseObj("CrocodileZhang");

        OpenObj("CrocodileEat");

        UIGameManager.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
    }

    public void EnterAction()
    {
        UIGameManager.Instance.enterAction = null;

        UIGameManager.Instance.enterAction = PlayAction;
    }
    /// <summary>
    /// 操作
    /// </summary>
    public void PlayAction()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        switch (UIGameManager.Instance.currentItemGrid.GetItem().id)
        {
            case 20159:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                UIGameManager.Instance.isGameStart = false;

                CloseObj("PlayerTurn");

                OpenObj("PlayerTakeBang");

                // Input returns only after the 1 s linear slide of RiverStone, and Pao opens at
                // that point, which case 20158 checks for.
                GetObj("RiverStone").transform.DOMoveX(GetObj("RiverStoneEnd").transform.position.x, 1).SetEase(Ease.Linear)
                    .OnComplete(() =>
                    {
                        UIGameManager.Instance.isGameStart = true;

                        CloseObj("PlayerTakeBang");

                        OpenObj("PlayerTurn");

                        OpenObj("Pao");
                    });

                break;
            case 20158:
                // Item 20158 is exchanged for prop only while Pao is active; otherwise it is kept
                // and nothing happens.
                if (GetObj("Pao").activeSelf)
                {
                    UIGameManager.Instance.currentItemGrid.TakeAway();

                    ItemPack.Instance.PutIn(prop);
                }

                break;
        }
    }

    public void ActionS24()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;
        UIGameManager.Instance.isGameStart = false;

        // The stone itself drops to StoneEnd's y in 1 s before the player is hidden and DeletyS24
        // starts.
        transform.DOMoveY(GetObj("StoneEnd").transform.position.y, 1).OnComplete(() =>
        {

            UIGameManager.Instance.HidePlayer();

            OpenObj("PlayerYun");

            StartCoroutine(DeletyS24());
        });
    }

    /// <summary>
    /// Three 0.3 s frames, Lan1 to Lan3, each with the XiaoLan effect when a SoundManager exists.
    /// The son turns to SonDown with the second frame, and GameCompelete comes 0.9 s in.
    /// </summary>
    IEnumerator DeletyS24()
    {
        if (SoundManager.Instance != null)
            SoundManager.Instance.PlayEffect(SoundType.XiaoLan);

        OpenObj("Lan1");

        yield return new WaitForSeconds(0.3f);

        CloseObj("Lan1");
        if (SoundManager.Instance != null)
            SoundManager.Instance.PlayEffect(SoundType.XiaoLan);
        OpenObj("Lan2");

        CloseObj("SonStand");
        OpenObj("SonDown");

        yield return new WaitForSeconds(0.3f);

        CloseObj("Lan2");
        if (SoundManager.Instance != null)
            SoundManager.Instance.PlayEffect(SoundType.XiaoLan);
        OpenObj("Lan3");

        yield return new WaitForSeconds(0.3f);

        CloseObj("Lan3");

        UIGameManager.Instance.GameCompelete(0.5f, sprites[0], "成功之众人恩人");
    }

    public void ActionS8()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        // Three outcomes: an active Stone3 starts a 2 s shake and a GameOver; an active Stone3Lie
        // is only closed, leaving input open; with neither active, the call wins.
        if (GetObj("Stone3").activeSelf)
        {
            UIGameManager.Instance.isGameStart = false;

            CloseObj("Stone3");

            UIGameManager.Instance.HidePlayer();

            OpenObj("PlayerHold");

            GetObj("PlayerHold").transform.DOShakePosition(2, new Vector3(5, 0, 0)).OnComplete(() =>
            {
                CloseObj("PlayerHold");

                if (SoundManager.Instance != null)
                    SoundManager.Instance.PlayEffect(SoundType.Ya);

                OpenObj("PlayerDown");

                // If the BianSeLong key has been saved, sprites[2] and a second title are added to
                // the result.
                if(PlayerPrefs.HasKey("BianSeLong"))
                    UIGameManager.Instance.GameOver(1, sprites[0],"失败之墓地", sprites[2], "变色龙");
                else
                    UIGameManager.Instance.GameOver(1, sprites[0], "失败之墓地");
            });

        }else if (GetObj("Stone3Lie").activeSelf)
        {
            CloseObj("Stone3Lie");
        }else if(!GetObj("Stone3").activeSelf && !GetObj("Stone3Lie").activeSelf)
        {
            UIGameManager.Instance.isGameStart = false;

            if (PlayerPrefs.HasKey("BianSeLong"))
                UIGameManager.Instance.GameCompelete(1, sprites[1], "成功统一之树林背景",
                                sprites[2], "变色龙");
            else
                UIGameManager.Instance.GameCompelete(1, sprites[1], "成功统一之树林背景");
        }
    }

    public void EnterActionS23()
    {
        UIGameManager.Instance.enterAction = null;

        UIGameManager.Instance.enterAction = PlayActionS23;
    }

    public void PlayActionS23()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        switch (UIGameManager.Instance.currentItemGrid.GetItem().id)
        {
            case 20174:
                UIGameManager.Instance.isGameStart = false;

                UIGameManager.Instance.HidePlayer();

                OpenObj("PlayerTake");

                // After a 1 s vertical shake, StoneJian appears and input returns; TakeAway is not
                // called for this item.
                GetObj("PlayerTake").transform.DOShakePosition(1, new Vector3(0, 5, 0)).OnComplete(() =>
                {
                    OpenObj("StoneJian");

                    CloseObj("PlayerTake");

                    UIGameManager.Instance.isGameStart = true;

                    OpenObj("PlayerTurn");
                });
                break;
        }
    }

    /// <summary>
    /// Guards ActionS21 only: it is cleared when a move starts and set again when the 1 s tween
    /// completes, so clicks during a move are dropped.
    /// </summary>
    bool canClick = true;

    public void ActionS21(string name)
    {
        if (canClick)
        {

            canClick = false;

            // Within 0.02 units of Stone2StartPos counts as the start, so the stone goes to
            // Stone2EndPos's x and PaoLeft replaces PaoRight; any other position sends it back and
            // shows PaoRight.
            if (Mathf.Abs(Vector3.Distance(GetObj(name).transform.position, GetObj("Stone2StartPos").transform.position)) <= 0.02f)
            {
                GetObj(name).transform.DOMoveX(GetObj("Stone2EndPos").transform.position.x, 1).OnComplete(() =>
                {
                    canClick = true;

                    CloseObj("PaoRight");

                    OpenObj("PaoLeft");
                });
            }
            else
            {
                GetObj(name).transform.DOMoveX(GetObj("Stone2StartPos").transform.position.x, 1).OnComplete(() =>
                {
                    canClick = true;

                    CloseObj("PaoLeft");

                    OpenObj("PaoRight");
                });
            }
        }

    }

    public void EnterActionS17()
    {
        UIGameManager.Instance.enterAction = null;

        UIGameManager.Instance.enterAction = PlayActionS17;
    }
    /// <summary>
    /// 操作
    /// </summary>
    public void PlayActionS17()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        switch (UIGameManager.Instance.currentItemGrid.GetItem().id)
        {
            case 20155:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                CloseObj("MuscleMenPa");

                OpenObj("MuscleMenPa2");

                OpenObj("Stone4");

                // Both shake tweens are kept so they can be paused when BlueYu lands after its 0.5
                // s delay and 0.5 s move, which stops the 3 s shakes at 1 s.
                var stoneShake=GetObj("Stone4").transform.DOShakePosition(3,new Vector3(5,0,0));

                var muscleMenShake= GetObj("MuscleMenPa2").transform.DOShakePosition(3, new Vector3(5, 0, 0));

                OpenObj("BlueYu");


                // The XiaoLan effect plays at 0.5 s, as BlueYu starts moving.
                StartCoroutine(PlayVioce());

                GetObj("BlueYu").transform.DOMove(GetObj("BlueYuEnd").transform.position,0.5f).SetDelay(0.5f).OnComplete(()=> {


                    stoneShake.Pause();

                    muscleMenShake.Pause();

                    StartCoroutine(DeletyS17());
                });
                break;
        }
    }

    IEnumerator PlayVioce()
    {
        yield return new WaitForSeconds(0.5f);

        if (SoundManager.Instance != null)
            SoundManager.Instance.PlayEffect(SoundType.XiaoLan);
    }

    /// <summary>
    /// Half a second after the shakes pause, MuscleMenPa2 becomes MuscleMenSit, about 1.5 s after
    /// use.
    /// </summary>
    IEnumerator DeletyS17()
    {
        yield return new WaitForSeconds(0.5f);

        CloseObj("MuscleMenPa2");

        OpenObj("MuscleMenSit");
    }
}
