/*
 * Resolves the road level. PlayAction, registered through EnterAction, lights Fire or Fire2 when
 * item 20110 is used. Aciton, on tap, completes the level once Jingji is gone, or ends it with
 * PlayerHui and an achievement while either fire is lit.
 */
using UnityEngine;

public class Road : BaseProp
{
    public Sprite[] sprites;

    public void Aciton()
    {
        if (Singleton<UIGameManager>.Instance.isGameStart == false) return;

        // sprites[2] is the completion sprite, while sprites[0] and sprites[1] serve the failure
        // branch, so three entries are needed.
        if (GetObj("Jingji").activeSelf == false)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            Singleton<UIGameManager>.Instance.GameCompelete(0.5f, sprites[2]);
        }
        if (GetObj("Fire").activeSelf == true || GetObj("Fire2").activeSelf == true)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerHui");
            Singleton<UIGameManager>.Instance.GameOver(1, sprites[0], "失败之墓地",sprites[1],"失败之黑炭人（小成就）");
        }
    }

    public void EnterAction()
    {
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }
    public void PlayAction()
    {
        if (Singleton<UIGameManager>.Instance.isGameStart == false) return;

        //20110
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20110)
        {
            // Which fire appears depends on whether TreeChui is shown. This item is not taken away
            // from the grid here.
            if (GetObj("TreeChui").activeSelf == true)
            {
                OpenObj("Fire");
            }
            else
            {
                OpenObj("Fire2");
            }
        }
    }
}
