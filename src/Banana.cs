/*
 * Picking up the banana stores a PlayerPrefs flag, puts the prop into the item pack and hides it,
 * passing ShowStart as the callback to ItemPack.PutIn. ShowStart locks input and chains DOTween
 * moves: the orangutan drops, then the stone and the orangutan move down in parallel, and input
 * returns only after the last move.
 */
using DG.Tweening;
using UnityEngine;

public class Banana : BaseProp
{
    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }

        // Stores a persistent flag under the key JianGang as soon as the banana is taken.
        PlayerPrefs.SetInt("JianGang", 1);
        ItemPack.Instance.PutIn(GetComponent<Prop>(), ShowStart);
        gameObject.SetActive(false);
    }

    public void ShowStart()
    {
        UIGameManager.Instance.isGameStart = false;
        OpenObj("Orangutan");
        // Nested OnComplete callbacks set the order; each tween takes 1 s with linear ease.
        GetObj("Orangutan").transform.DOMoveY(GetObj("OrangutanEnd").transform.position.y, 1).SetEase(Ease.Linear).OnComplete(() =>
        {
            GetObj("Stone").transform.DOMoveY(GetObj("StoneEnd").transform.position.y, 1).SetEase(Ease.Linear).OnComplete(() =>
            {
                CloseObj("Stone");
            });


            GetObj("Orangutan").transform.DOMoveY(GetObj("OrangutanDown").transform.position.y, 1).SetEase(Ease.Linear).OnComplete(() =>
            {
                CloseObj("Orangutan");
                OpenObj("OrangutanDown");
                // Removes item 20146 from the pack at the moment the orangutan swaps to its down
                // pose.
                ItemPack.Instance.RemveItem(20146);
                // SetDelay(0.5f) adds half a second before the final 1 s move, so input stays
                // locked about 3.5 s in all (1 + 1 + 0.5 + 1).
                GetObj("OrangutanDown").transform.DOMoveX(GetObj("OrangutanDownEnd").transform.position.x, 1).SetEase(Ease.Linear).SetDelay(0.5f).OnComplete(() =>
                {
                    UIGameManager.Instance.isGameStart = true;
                });
            });
        });

    }

}
