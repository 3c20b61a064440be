using UnityEngine;

[System.Serializable]
public class ItemData

{
    /// <summary>
    /// 唯一标识 
    /// </summary>
    public int id;
    /// <summary>
    /// 物品名称
    /// </summary>
    public string itemName;
    /// <summary>
    /// 描述
    /// </summary>
    public string describe;
    /// <summary>
    /// 拼图精灵
    /// </summary>
    public Sprite sprite;

}
