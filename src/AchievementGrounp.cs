/*
 * Asset whose serialized array lists the achievements in one group.
 */
using UnityEngine;

[System.Serializable]
public class AchievementGrounp : ScriptableObject
{
    [SerializeField]
    public AchievementData[] achievementGrounps;
}
