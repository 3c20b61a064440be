/*
 * A scene object that carries an item. A Pack prop clicked while the game runs goes into the
 * ItemPack and, when it fits, its scene object (obj if set, else itself) is destroyed. Other props
 * leave the click to their own scripts.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Prop : MonoBehaviour, IPointerClickHandler
{
    public int id;

    public Sprite itemSprite;

    public string description;

    /// <summary>
    /// 拾取后销毁的物体
    /// </summary>
    public GameObject obj;

    public PropType propType;

    public Prop()
    {
    }

    public Prop(string name, string description)
    {
        this.name = name;
        this.description = description;
    }

    public virtual void OnPointerClick(PointerEventData eventData)
    {
        if (propType != PropType.Pack || !Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        if (Singleton<ItemPack>.Instance.PutIn(this))
        {
            Destroy(obj != null ? obj : gameObject);
        }
    }
}
