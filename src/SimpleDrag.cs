/*
 * Drop target for an inventory item. Hovering only hands PlayAction to UIGameManager as
 * enterAction and does not run it. PlayAction acts only when currentItemGrid holds an item whose
 * id equals this id. It then optionally plays soundType, removes the item, shows objects, adds a
 * reward prop, turns on raycasts, hides objects and may destroy Object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SimpleDrag : BaseProp, IPointerEnterHandler
{
    public GameObject[] showItem;

    public int id;

    public GameObject[] hideItem;

    public Prop prop;

    public bool isDestory;

    public GameObject Object;

    public GameObject[] showRaycast;

    public SoundType soundType;

    public bool isVoice;
    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        // Assignment overwrites any earlier delegate, so only the most recently hovered target's
        // PlayAction is kept.
        Singleton1<UIGameManager>.Instance.enterAction = null;
        Singleton1<UIGameManager>.Instance.enterAction = PlayAction;
    }

    public virtual void PlayAction()
    {
        if (Singleton1<UIGameManager>.Instance.currentItemGrid != null)
        {
            if (Singleton1<UIGameManager>.Instance.currentItemGrid.GetItem().id == id)
            {
                if (isVoice)
                {
                    if (Singleton1<SoundManager>.Instance != null)
                    {
                        Singleton1<SoundManager>.Instance.PlayEffect(soundType);
                    }
                }
                // TakeAway runs before the reward prop is put into ItemPack.
                Singleton1<UIGameManager>.Instance.currentItemGrid.TakeAway();
                if (showItem.Length != 0)
                {
                    foreach (var item in showItem)
                    {
                        item.SetActive(true);
                    }
                }

                if (prop != null)
                {
                    Singleton1<ItemPack>.Instance.PutIn(prop, null);
                }

                if (showRaycast.Length != 0)
                {
                    for (int i = 0; i < showRaycast.Length; i++)
                    {
                        Singleton1<UIGameManager>.Instance.OpenImageRaycast(showRaycast[i]);
                    }
                }

                if (hideItem.Length != 0)
                {
                    foreach (var item in hideItem)
                    {
                        item.SetActive(false);
                    }
                }

                // Object is destroyed only when isDestory is set; there is no null check here.
                if (isDestory)
                {
                    Destroy(Object);
                }

            }
        }
    }
}
