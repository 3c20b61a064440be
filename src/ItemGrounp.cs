/*
 * Asset whose serialized array lists the items in one group.
 */
using UnityEngine;

[System.Serializable]
public class ItemGrounp : ScriptableObject
{
    [SerializeField]
    public ItemData[] itemGrounp;
}
