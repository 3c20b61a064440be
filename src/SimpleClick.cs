/*
 * On a pointer click, adds the optional prop to ItemPack and activates showItems. It then
 * deactivates hideItems and turns off image raycasts on hideRaycasts. If isDestory is set, it
 * destroys obj, or this object when obj is empty. It does not check isGameStart.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class SimpleClick : BaseProp, IPointerClickHandler
{
    public GameObject[] showItems;
    public GameObject[] hideItems;
    public GameObject obj;

    public bool isDestory;

    public Prop prop;

    public GameObject[] hideRaycasts;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (prop != null)
        {
            Singleton1<ItemPack>.Instance.PutIn(prop, null);
        }

        if (showItems.Length != 0)
        {
            foreach (var item in showItems)
            {
                item.SetActive(true);
            }
        }

        if (hideItems.Length != 0)
        {
            foreach (var item in hideItems)
            {
                item.SetActive(false);
            }
        }

        if (hideRaycasts.Length != 0)
        {
            foreach (var item in hideRaycasts)
            {
                Singleton1<UIGameManager>.Instance.CloseImageRaycast(item);
            }
        }

        // Destroy takes effect at the end of the frame, so every step above has already run.
        if (isDestory)
        {
            if (obj != null)
            {
                Destroy(obj);
            }
            else
            {
                Destroy(gameObject);
            }

        }
    }
}
