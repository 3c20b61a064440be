/*
 * Using item 20173 shows Magnet3 and pulls Magnet1 to MagnetEnd. When that 1 s move ends, Box
 * slides to Box1's position.
 */
using UnityEngine;
using DG.Tweening;

public class Magnet : BaseProp
{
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
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20173)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            OpenObj("Magnet3");
            GetObj("Magnet1").transform.DOMove(GetObj("MagnetEnd").transform.position, 1f).OnComplete(() =>
            {
                GetObj("Box").transform.DOMove(GetObj("Box1").transform.position,1);
                // Box1 is made active with its Image disabled, so it takes part without showing
                // its own graphic.
                GetObj("Box1").GetComponent<UnityEngine.UI.Image>().enabled=false;
                OpenObj("Box1");
            });
        }
    }
}
