/*
 * Clicking the bone is harmless only while BoneStone is active: the pickaxe is then hidden, the
 * bone goes into the pack and its raycast is closed; otherwise the bone flips up and the game ends
 * with sprites[0].
 */
using UnityEngine;

public class Bone : BaseProp
{
    public Sprite[] sprites;
    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        if (GetObj("BoneStone").activeSelf)
        {
            CloseObj("Pickaxe");
            ItemPack.Instance.PutIn(GetComponent<Prop>());
            UIGameManager.Instance.CloseImageRaycast(this.gameObject);
        }
        else
        {
            CloseObj("BoneDown");
            OpenObj("BoneUp");
            UIGameManager.Instance.HidePlayer();
            OpenObj("PlayerXia");
            UIGameManager.Instance.GameOver(1, sprites[0], "失败之墓地");
        }
    }
}
