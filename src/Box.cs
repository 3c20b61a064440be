/*
 * Opening the box always ends the game: it locks input, swaps the closed image for BoxOpen, shows
 * the fallen player and calls GameOver after 1 s with sprites[0].
 */
using UnityEngine;

public class Box : BaseProp
{
    public Sprite[] sprites;
    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        UIGameManager.Instance.isGameStart = false;
        GetComponent<UnityEngine.UI.Image>().enabled = false;
        OpenObj("BoxOpen");
        UIGameManager.Instance.HidePlayer();
        OpenObj("PlayerXia");
        UIGameManager.Instance.GameOver(1, sprites[0], "失败之墓地");
    }
}
