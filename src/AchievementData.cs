using System;
using UnityEngine;

[System.Serializable]
public class AchievementData
{
    /// <summary>
    /// 唯一标识 
    /// </summary>
    public int id;
    /// <summary>
    /// 成就名称
    /// </summary>
    public string achievementName;
    /// <summary>
    /// 描述
    /// </summary>
    public string descript;
    /// <summary>
    /// 获得方式
    /// </summary>
    public String condition;
    /// <summary>
    /// 成就精灵
    /// </summary>
    public Sprite sprite;
}
