/*
 * Lets the player use an item on the bamboo. Hovering registers a handler in
 * UIGameManager.enterAction. When that handler runs with item 20165 selected, a frame-by-frame
 * cutting sequence plays by toggling named child objects through BaseProp's OpenObj and CloseObj.
 * The plain pair keeps game input enabled and plays a sound. The S21 pair blocks input through
 * isGameStart, moves extra objects with DOTween, and re-enables input before the final run tween.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class Bamboo : BaseProp
{
    public void EnterAction()
    {
        // Clearing before assigning leaves only this handler registered, replacing whatever
        // another prop had set.
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayAciton;
    }

    public void PlayAciton()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // Assumes currentItemGrid is set and holds an item whenever the handler runs; any other id
        // does nothing.
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20165)
        {
            UIGameManager.Instance.HidePlayer();
            StartCoroutine(Delety());
            // The sound plays only when a SoundManager instance exists; the S21 path plays none.
            if (SoundManager.Instance != null)
            {
                SoundManager.Instance.PlayEffect(SoundType.Kan);
            }
        }
    }

    IEnumerator Delety()
    {
        // Alternates the two player frames twice at 0.2 s each, about 0.8 s in all, before
        // swapping the intact bamboo for the cut one.
        OpenObj("PlayerTake");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerTake");
        OpenObj("PlayerCut");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerCut");
        OpenObj("PlayerTake");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerTake");
        OpenObj("PlayerCut");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerCut");
        CloseObj("BambooGood");
        OpenObj("BambooCut");
        OpenObj("PlayerTurn");
    }

    public void EnterActionS21()
    {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayAcitonS21;
    }

    public void PlayAcitonS21()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20165)
        {
            // Unlike PlayAciton, input is blocked here, so no other action can start during the
            // roughly 2.4 s sequence; DeletyS21 sets it back.
            UIGameManager.Instance.isGameStart = false;
            UIGameManager.Instance.HidePlayer();
            StartCoroutine(DeletyS21());
            
        }
    }

    IEnumerator DeletyS21()
    {
        OpenObj("PlayerTake");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerTake");
        OpenObj("PlayerCut");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerCut");
        // Hides this object's own image once cut; the Bamboo2 and Bamboo3 pieces take its place.
        gameObject.GetComponent<UnityEngine.UI.Image>().enabled = false;
        OpenObj("Bamboo2");
        OpenObj("Bamboo3");
        OpenObj("PlayerTake");
        OpenObj("BlueMenDiao");
        // Tweens BlueMenDiao onto the PlayerTake position over 1 s; the matching 1 s wait lets it
        // arrive before both are swapped for PlayerAndBlue.
        GetObj("BlueMenDiao").transform.DOMove(GetObj("PlayerTake").transform.position,1);
        yield return new WaitForSeconds(1);
        CloseObj("BlueMenDiao");
        CloseObj("PlayerTake");
        OpenObj("PlayerAndBlue");
        yield return new WaitForSeconds(0.5f);
        // Input returns before the last tween, so the player can act while BlueMenRun is still
        // moving to BlueMenRunEnd.
        UIGameManager.Instance.isGameStart = true;
        CloseObj("PlayerAndBlue");
        OpenObj("PlayerTurn");
        OpenObj("BlueMenRun");
        GetObj("BlueMenRun").transform.DOMove(GetObj("BlueMenRunEnd").transform.position,1);
    }
}
