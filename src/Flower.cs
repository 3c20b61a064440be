/*
 * Tapping this prop while play is running ends the level in failure: it hides the player and this
 * Image, shows PlayerEat, and passes GameOver two sprites and titles.
 */
using UnityEngine;

public class Flower : BaseProp
{
    public Sprite[] sprites;
    public void Action()
    {
        if (Singleton<UIGameManager>.Instance.isGameStart == false) return;

        Singleton<UIGameManager>.Instance.isGameStart = false;
        Singleton<UIGameManager>.Instance.HidePlayer();
        GetComponent<UnityEngine.UI.Image>().enabled = false;
        OpenObj("PlayerEat");
        Singleton<UIGameManager>.Instance.GameOver(1, sprites[0], "失败之墓地", sprites[1], "食人花的游泳圈（小成就）");
    }
}
