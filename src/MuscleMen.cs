/*
 * Using item 20106 plays a crushing sequence and ends the game. The held item is not taken away.
 * Delety drops Stone2 and this object toward Stone2End's y and calls GameOver when this object
 * arrives.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class MuscleMen : BaseProp
{
    /// <summary>
    /// 0墓地
    /// </summary>
    public Sprite[] sprites;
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
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20106)
        {
            // Play stops at once, so no other prop reacts during the sequence.
            Singleton<UIGameManager>.Instance.isGameStart = false;
            //音效
            if (Singleton<SoundManager>.Instance != null)
            {
                Singleton<SoundManager>.Instance.PlayEffect(SoundType.Ya);
            }
            OpenObj("Stone2");
            StartCoroutine(Delety());
        }
    }
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(0.5f);
        GetObj("Stone2").transform.DOMoveY(GetObj("Stone2End").transform.position.y, 2);
        // This 1.5 s move finishes before the stone's 2 s fall, so Stone2 is hidden mid-fall when
        // GameOver is called.
        transform.DOMoveY(GetObj("Stone2End").transform.position.y, 1.5f).OnComplete(() =>
        {
            CloseObj("Stone2");
            CloseObj("Stone2End");
            Singleton<UIGameManager>.Instance.GameOver(1f, sprites[0], "失败之肌肉男墓地");
        });
    }
}
