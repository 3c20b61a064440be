/*
 * Maps a SoundType to an AudioClip by linear search of soundList. The first matching entry wins,
 * and an unlisted type returns null.
 */
using System.Collections.Generic;
using UnityEngine;

//声音注册器
public class SoundRegister : Singleton1<SoundRegister>
{
    [SerializeField] public List<SoundData> soundList;

    public AudioClip GetClip(SoundType soundType)
    {
        foreach (var item in soundList)
        {
            if (item.soundType == soundType)
            {
                return item.audioClip;
            }
        }

        return null;
    }
}
