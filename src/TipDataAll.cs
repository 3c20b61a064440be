/*
 * Asset holding a serialized list of tip sets, indexed by language.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TipDataAll : ScriptableObject
{
    [SerializeField]
    public List<TipDataGrounp> tipDataAll;
}
