/*
 * Makes the tree a drop target for held items: EnterAction installs PlayAciton as the manager's
 * enterAction, replacing any earlier handler. Only item id 20174 has an effect. It locks input,
 * shakes the bamboo, lowers the player to PlayerBalanceEnd and ends in failure.
 */
using UnityEngine;
using DG.Tweening;
public class Tree : BaseProp
{
    public Sprite[] sprites;

    public void EnterAction()
    {
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAciton;
    }

    public void PlayAciton()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        // Any other held item leaves the scene unchanged and input unlocked.
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20174)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;

            OpenObj("BambooBalance");
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerBalance");
            GetObj("BambooBalance").transform.DOShakePosition(2,new Vector3(5,0)).OnComplete(()=> {

                GetObj("PlayerBalance").transform.DOMoveY(GetObj("PlayerBalanceEnd").transform.position.y, 2).OnComplete(()=> {
                    Singleton<UIGameManager>.Instance.GameOver(1, sprites[0], "失败之墓地");

                });
                GetObj("BambooBalance").transform.DOMoveY(GetObj("BambooBalance").transform.position.y, 2);
            });
            

        }
    }
}
