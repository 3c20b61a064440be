/*
 * Handles a click on a bamboo piece in the pack. Piece 20174 combines with whichever of 20175,
 * 20176 or 20177 the pack already holds, and any other piece combines with a held 20174. With no
 * partner, the clicked piece goes into the pack as it is, and it leaves the scene only if that
 * succeeds.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class MergeBamBoo : Prop
{
    /// <summary>
    /// 庄分牌
    /// </summary>
    public Prop mergeProp;
    /// <summary>
    ///211 212 213
    /// </summary>
    public Prop[] props;
    public override void OnPointerClick(PointerEventData eventData)
    {
        // Clicks on props of any other type do nothing here.
        if (propType == PropType.Pack)
        {
            if (!Singleton<UIGameManager>.Instance.isGameStart)
            {
                return;
            }

            //音效
            if (Singleton<SoundManager>.Instance != null)
            {
                Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
            }
            
            if (!Singleton<UIGameManager>.Instance.isGameStart)
            {
                return;
            }
            //背景下有庄分牌
            if (id == 20174)
            {
                if (Singleton<ItemPack>.Instance.IsContainsItem(20175))
                {
                    Singleton<ItemPack>.Instance.RemveItem(20175);
                    Singleton<ItemPack>.Instance.PutIn(props[0]);
                    ToDestory();
                    return;
                }
                if (Singleton<ItemPack>.Instance.IsContainsItem(20176))
                {
                    Singleton<ItemPack>.Instance.RemveItem(20176);
                    Singleton<ItemPack>.Instance.PutIn(props[1]);
                    ToDestory();
                    return;
                }
                if (Singleton<ItemPack>.Instance.IsContainsItem(20177))
                {
                    Singleton<ItemPack>.Instance.RemveItem(20177);
                    Singleton<ItemPack>.Instance.PutIn(props[2]);
                    ToDestory();
                    return;
                }
                // If PutIn fails, the piece stays in the scene and nothing else changes.
                if (Singleton<ItemPack>.Instance.PutIn(this))
                {
                    ToDestory();
                    return;
                }
            }
            else
            {
                // For any id other than 20174, the merge result is this instance's mergeProp.
                if (Singleton<ItemPack>.Instance.IsContainsItem(20174))
                {
                    Singleton<ItemPack>.Instance.RemveItem(20174);
                    Singleton<ItemPack>.Instance.PutIn(mergeProp);
                    ToDestory();
                    return;
                }
                if (Singleton<ItemPack>.Instance.PutIn(this))
                {
                    ToDestory();
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Destroys obj when that field is set, otherwise this prop's own GameObject.
    /// </summary>
    void ToDestory()
    {
        if (obj != null)
        {
            Destroy(obj);
            return;
        }
        Destroy(gameObject);
    }
}
