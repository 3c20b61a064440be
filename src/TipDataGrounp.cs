/*
 * Asset whose array holds the tips for one language, per level.
 */
using UnityEngine;

public class TipDataGrounp : ScriptableObject
{
    public TipData[] tipDatas;
}
