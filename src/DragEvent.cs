/*
 * Pointer-enter hook that points UIGameManager.enterAction at this object's PlayAction, which
 * takes away the current inventory grid's item while a game is running.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;


public class DragEvent : MonoBehaviour,IPointerEnterHandler
{
    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        // Clearing first leaves exactly one handler, the last object entered.
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction += PlayAction;
    }

    public virtual void PlayAction()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart) return;
        Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
    }
}
