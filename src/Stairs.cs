/*
 * Each use of item 20114 plays a sound, takes the item away and activates the next entry of
 * gameObjects. The third placement turns off raycasts on this object, and one second later Delety
 * reveals Stairs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1台阶
/// </summary>
public class Stairs : BaseProp{

    int placedCount;
    public GameObject[] gameObjects;

    /// <summary>
    /// 指针按下时的操作
    /// </summary>
    public void EnterAction() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayAction;
    }

    /// <summary>
    /// 玩家操作
    /// </summary>
    public void PlayAction() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        //放入台阶
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20114) {
            if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.WaPian);
            UIGameManager.Instance.currentItemGrid.TakeAway();
            // placedCount indexes gameObjects before it is incremented, so the first three
            // placements fill indices 0, 1 and 2.
            gameObjects[placedCount].SetActive(true);
            placedCount++;
            if (placedCount == 3) {
                StartCoroutine(Delety());
                UIGameManager.Instance.CloseImageRaycast(gameObject);
            }
        }
    }

    IEnumerator Delety() {
        yield return new WaitForSeconds(1);
        OpenObj("Stairs");
    }

}
