/*
 * Moves moveTransform to the pos marker over timer seconds at linear speed. When it arrives, it
 * activates showItems and turns image raycasts on for showItemRay and off for hideItemRay through
 * UIGameManager. Last, it deactivates hideItems.
 */
using DG.Tweening;
using UnityEngine;

public class SimpleAnimation : MonoBehaviour
{
    public Transform pos;
    public float timer; //时间
    public GameObject[] showItems;
    public GameObject[] hideItems;
    public GameObject[] hideItemRay;
    public GameObject[] showItemRay;
    public Transform moveTransform;

    public void Move()
    {
        // Ignores calls during the level intro, before the walk-in tween sets isGameStart.
        if (!Singleton1<UIGameManager>.Instance.isGameStart)
        {
            return;
        }

        moveTransform.DOMove(pos.position, timer).SetEase(Ease.Linear).OnComplete(() =>
        {
            if (showItems.Length != 0)
            {
                foreach (var item in showItems)
                {
                    item.SetActive(true);
                }
            }

            if (showItemRay.Length != 0)
            {
                foreach (var item in showItemRay)
                {
                    Singleton1<UIGameManager>.Instance.OpenImageRaycast(item);
                }
            }

            if (hideItemRay.Length != 0)
            {
                foreach (var item in hideItemRay)
                {
                    Singleton1<UIGameManager>.Instance.CloseImageRaycast(item);
                }
            }

            // Hiding runs last, so an object listed in both showItems and hideItems ends up
            // inactive.
            if (hideItems.Length != 0)
            {
                foreach (var item in hideItems)
                {
                    item.SetActive(false);
                }
            }
        });
    }
}
