/*
 * Asset holding a serialized list of level icon sprites in order.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class LevelIconGrounp : ScriptableObject
{
    [SerializeField]
    public List<Sprite> levelIconGrounp;
}
