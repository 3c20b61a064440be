/*
 * Asset holding a serialized list of text assets for languages.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class LanguageData : ScriptableObject
{
    [SerializeField]
    public List<TextAsset> textAssets;
}
