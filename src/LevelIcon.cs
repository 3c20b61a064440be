/*
 * Asset pairing an integer level with an integer sprite value.
 */
using UnityEngine;

[System.Serializable]
public class LevelIcon : ScriptableObject
{
    public int level;

    public int sprite;
}
