/*
 * Bog area with two ways in. Clicking it through Action always ends the game, while the hover
 * handler reacts to two items. Item 20143 removes LingZhi and shows Snake1 for 1 s. Item 20134
 * ends the game through Delety while LingZhi is still visible and otherwise returns the prop field
 * to the pack. The Delety path reads sprites[1], so sprites needs two entries.
 */
using System.Collections;
using UnityEngine;

public class Bog : BaseProp
{
    public Sprite[] sprites;
    public Prop prop;

    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // Locks input before GameOver is scheduled so no other action runs meanwhile.
        UIGameManager.Instance.isGameStart = false;
        UIGameManager.Instance.HidePlayer();
        OpenObj("PlayerXia");
        CloseObj("LingZhi");
        OpenObj("SnakeChu");     
        UIGameManager.Instance.GameOver(1, sprites[0]);
    }

    public void EnterAction()
    {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayAction;
    }

    public void PlayAction()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20143)
        {
            // Both item branches consume the selected item before acting.
            UIGameManager.Instance.currentItemGrid.TakeAway();
            CloseObj("LingZhi");
            OpenObj("Snake1");
            StartCoroutine(Delety2());
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20134)
        {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            // Order of use matters: using 20143 first hides LingZhi, so a later 20134 gives prop
            // instead of ending the game.
            if (GetObj("LingZhi").activeSelf)
            {
                UIGameManager.Instance.isGameStart = false;
                UIGameManager.Instance.HidePlayer();
                OpenObj("PlayerTurn2");
                StartCoroutine(Delety());           
            }
            else
            {
                ItemPack.Instance.PutIn(prop);
            }
        }
    }

    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1);
        OpenObj("SnakeChu");
        CloseObj("PlayerTurn2");
        OpenObj("PlayerXia");        
        // Passes extra title strings and sprites to GameOver along with the delay; sprites[1]
        // fills both sprite arguments.
        UIGameManager.Instance.GameOver(1, sprites[1], "失败之墓地",sprites[1],"失败之灵芝蛇（小成就）");      
    }

    IEnumerator Delety2()
    {
        yield return new WaitForSeconds(1);
        CloseObj("Snake1");     
    }
}
