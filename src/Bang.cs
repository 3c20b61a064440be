/*
 * Clicking the stick ends the game when a Snake object is found; otherwise it gives an item, the
 * prop field while Chong is showing and this object's own Prop when it is not.
 */
using UnityEngine;

public class Bang : BaseProp
{
    public Sprite[] sprites;
    public Prop prop;
    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // When GetObj returns null the snake path is skipped, and a Chong object must then exist
        // because its activeSelf is read.
        if (GetObj("Snake") != null)
        {
            UIGameManager.Instance.isGameStart = false;
            OpenObj("Snake");
            UIGameManager.Instance.HidePlayer();
            OpenObj("PlayerXia");
            // sprites must hold at least one entry.
            UIGameManager.Instance.GameOver(1, sprites[0]);
        }
        else
        {
            if (GetObj("Chong").activeSelf)
            {
                CloseObj("Chong");
                ItemPack.Instance.PutIn(prop);
            }
            else
            {
                ItemPack.Instance.PutIn(GetComponent<Prop>());
                CloseObj("Bang");
            }
        }
    }


}
