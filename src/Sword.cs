/*
 * Two tap handlers for the sword prop. Action plays a one-second pull animation with input locked,
 * then Delety unlocks input, hides the sword and puts prop into the item pack. ActionS21 makes the
 * player strike Stone1: the third strike sends a plume and swaps the stone for its broken version.
 * Once Stone1 is gone, a tap picks the sword up and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Sword : BaseProp
{
    public Prop prop;
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        Singleton<UIGameManager>.Instance.HidePlayer();
        OpenObj("PlayerBa");
        StartCoroutine(Delety());
      

    }
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1);
        Singleton<UIGameManager>.Instance.isGameStart = true;
        CloseObj("Sword");
        Singleton<ItemPack>.Instance.PutIn(prop, null);
        CloseObj("PlayerBa");
        OpenObj("PlayerTurn");
    }


    /// <summary>
    /// Counts strikes on Stone1. Each strike keeps its own count, and only the third triggers the
    /// break, so any later strike just replays the shake.
    /// </summary>
    int strikeCount;
    public void ActionS21()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        if (GetObj("Stone1").activeSelf)
        {
            int count = ++strikeCount;
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerBa");
            GetObj("PlayerBa").transform.DOShakePosition(2, new Vector3(0, 5)).OnComplete(() =>
            {
                CloseObj("PlayerBa");
                OpenObj("PlayerTurn");
                if (count==3)
                {
                    OpenObj("Plume");
                    // The sound plays only when a SoundManager instance exists.
                    if (Singleton<SoundManager>.Instance!=null)
                    {
                        Singleton<SoundManager>.Instance.PlayEffect(SoundType.XiaoLan);
                    }
                    GetObj("Plume").transform.DOMove(GetObj("PlumeEnd").transform.position, 0.5f).OnComplete(() =>
                    {
                        CloseObj("Stone1");
                        OpenObj("Stone1Sui");
                    });
                }
            });

        }
        else
        {
            Singleton<ItemPack>.Instance.PutIn(prop, null);
            Destroy(this.gameObject);
        }
    }
}
