/*
 * Using item 20126 takes it away, turns off raycasts on this object and swaps Fish for FishEat.
 * Delety reverses that swap after three seconds.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1小溪
/// </summary>
public class FishArea : BaseProp {

    public void EnterAction() {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayAction;
    }

    public void PlayAction() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20126) {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            UIGameManager.Instance.CloseImageRaycast(gameObject);
            CloseObj("Fish");
            OpenObj("FishEat");

            StartCoroutine(Delety());
        }
    }

    IEnumerator Delety() {
        yield return new WaitForSeconds(3);
        // The null check skips the swap back if FishEat cannot be found once the three seconds are
        // over.
        if (GetObj("FishEat") != null) {
            CloseObj("FishEat");
            OpenObj("Fish");
        }
    }

}
