using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TipData

{
    /// <summary>
    /// 唯一标识 
    /// </summary>
    public int id;
    /// <summary>
    /// 对应的关卡数
    /// </summary>
    public int Level;
    /// <summary>
    /// tip内容
    /// </summary>
    public List<string> tipContent;
}
