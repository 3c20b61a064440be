/*
 * Handles three interactions with a hole. Action is an instant loss, PlayAction is an item use
 * with id 20156 that plays a short mouse sequence, and AciotnS13 forwards to the linked spider.
 */
using System.Collections;
using UnityEngine;

public class Hole : BaseProp
{
    /// <summary>
    /// 0墓地 1巨眼
    /// </summary>
    public Sprite[] sprites;
    public Spider spider;
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.isGameStart = false;
        OpenObj("Eyes");
        Singleton<UIGameManager>.Instance.HidePlayer();
        OpenObj("PlayerXia");
        // Passes two sprite and title pairs to GameOver, which then has both outcomes to show.
        Singleton<UIGameManager>.Instance.GameOver(1f,sprites[0],"失败之墓地",sprites[1],"失败之巨眼（小成就）");
    }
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
        // Any other held item does nothing and is not consumed.
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20156)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            OpenObj("Cheas");
            // Only the Image is disabled, so the Hole object stays active and can still be found
            // by GetObj; Delety turns the Image back on after 1 s.
            GetObj("Hole").GetComponent<UnityEngine.UI.Image>().enabled = false;
            OpenObj("Mouse");
            StartCoroutine(Delety());
        }
    }
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1f);
        CloseObj("Mouse");
        GetObj("Hole").GetComponent<UnityEngine.UI.Image>().enabled = true;
        OpenObj("MouseYun");
    }
    public void AciotnS13()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // The spider acts only if at least one of these four spider objects is showing.
        if (GetObj("Spider1").activeSelf || GetObj("Spider2").activeSelf|| GetObj("Spider3").activeSelf|| GetObj("SpiderDown2").activeSelf)
        {
            spider.Action();
        }
    }
}
