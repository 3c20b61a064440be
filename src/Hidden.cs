/*
 * Opening the hidden compartment shows HiddenOpen and shakes the scene background for two seconds.
 * It then hides the player, shows PlayerXia and ends the game with failSprite.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1暗格
/// </summary>
public class Hidden : BaseProp{

    //暗格失败图片
    public Sprite failSprite;

    //揭开暗格
    public void Action() {
        CloseObj("HiddenClose");
        OpenObj("HiddenOpen");
        UIGameManager.Instance.scene.bg.transform.DOShakePosition(2,new Vector3(10,10,0),10).OnComplete(()=> {
            UIGameManager.Instance.HidePlayer();
            OpenObj("PlayerXia");
            UIGameManager.Instance.GameOver(0.5f,failSprite, "失败之倒塌");
        });
    }

}
