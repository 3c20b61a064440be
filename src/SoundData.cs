/*
 * Serializable pair linking a sound type to its audio clip.
 */
using UnityEngine;

[System.Serializable]
public class SoundData
{
    [SerializeField]
    public SoundType soundType;

    public AudioClip audioClip;

}
