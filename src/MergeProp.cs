/*
 * A clickable prop that combines with others. If any required id is missing from the pack,
 * clicking just picks this prop up. When every id is held, clicking removes them all and adds
 * mergeProp. In both cases the scene object, obj if set or else itself, is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class MergeProp : Prop
{
    public List<int> idGrounp= new List<int>();

    public Prop mergeProp;
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (propType == PropType.Click)
        {
            if (!Singleton<UIGameManager>.Instance.isGameStart) return;
            if (Singleton<SoundManager>.Instance != null)
                Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

            // Stops at the first missing id. The prop is destroyed only if PutIn succeeded, so
            // when the pack is full it stays in the scene.
            foreach (var item in idGrounp)
            {
                if (!Singleton<ItemPack>.Instance.IsContainsItem(id:item))
                {
                    if (Singleton<ItemPack>.Instance.PutIn(this))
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
                    return;
                }               
            }

            // Reached only when every id in idGrounp is in the pack.
            foreach (var item in idGrounp)
            {
                Singleton<ItemPack>.Instance.RemveItem(item);
            }

            Singleton<ItemPack>.Instance.PutIn(mergeProp);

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
