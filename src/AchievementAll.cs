/*
 * Asset holding a serialized list of achievement groups for lookup.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AchievementAll : ScriptableObject
{
    [SerializeField]
    public List<AchievementGrounp> achievement;
}
