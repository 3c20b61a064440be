/*
 * Asset holding a serialized list of item groups for lookup.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ItemDataAll : ScriptableObject
{
    [SerializeField]
    public List<ItemGrounp> itemDataAll;
}
