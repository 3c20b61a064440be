/*
 * Drives the river level through three entry points. PlayAction, registered by EnterAction, reacts
 * to the current inventory item by placing planks or opening M2 and W. Action checks which player
 * pose is showing when the river is tapped. ActionS20 sends the player running and decides the
 * outcome by whether both planks are in place. Failures show PlayerYan and call GameOver, and
 * successes call GameCompelete with the success sprite.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class River : BaseProp
{
    public Sprite[] sprites;

    public void Action()
    {
        if (Singleton<UIGameManager>.Instance.isGameStart == false) return;

        // If PlayerTurn or PlayerTakeNo is showing, the level fails. If PlayerTake is showing, the
        // PlayerYou crossing plays instead.
        if (GetObj("PlayerTurn").activeSelf == true || GetObj("PlayerTakeNo").activeSelf == true)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerYan");
            Singleton<UIGameManager>.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
        }
        if (GetObj("PlayerTake").activeSelf == true)
        {
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerYou");
            GetObj("PlayerYou").transform.DOMoveX(GetObj("PlayerYouEnd").transform.position.x, 2).SetEase(Ease.Linear);
            // The completion call is made as the 2 s linear crossing begins, not from its
            // callback.
            Singleton<UIGameManager>.Instance.GameCompelete(2, sprites[1], "成功统一之小溪背景");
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
        //20169 20167
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20169)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();

            // Item 20169 opens Plank4 on first use and Plank3 on any later use, so two uses place
            // both planks.
            if (GetObj("Plank4").activeSelf == false)
            {
                OpenObj("Plank4");
            }
            else
            {
                OpenObj("Plank3");
            }
        }
        else if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20167 && GetObj("RiverDong").activeSelf == false)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            OpenObj("M2");
            OpenObj("W");
        }
    }

    public void ActionS20()
    {
        if (Singleton<UIGameManager>.Instance.isGameStart == false) return;

        // Both planks must be active to succeed. After a single plank use Plank3 is still
        // inactive, so the player runs to PlayerRunEnd1 and fails.
        if (GetObj("Plank4").activeSelf == false || GetObj("Plank3").activeSelf == false)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerRun");
            GetObj("PlayerRun").transform.DOMove(GetObj("PlayerRunEnd1").transform.position, 1).OnComplete(()=> 
            {
                CloseObj("PlayerRun");
                OpenObj("PlayerYan");
                Singleton<UIGameManager>.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
            });
            
        }
        else
        {
            // With both planks placed, the run ends at PlayerRunEnd2 and the level completes with
            // the extra achievement sprite, so sprites needs at least three entries.
            Singleton<UIGameManager>.Instance.isGameStart = false;
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerRun");
            GetObj("PlayerRun").transform.DOMove(GetObj("PlayerRunEnd2").transform.position,1).OnComplete(()=> 
            {
                CloseObj("PlayerRun");
                Singleton<UIGameManager>.Instance.GameCompelete(0.5f, sprites[1], "成功统一之小溪背景",sprites[2],"大力水手（小成就）");

            });
            
            
        }
    }
}
