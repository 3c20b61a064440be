/*
 * Holds three audio sources: bgm and bgm2 for music, and effect for sounds. Clips are looked up by
 * SoundType in SoundRegister. Awake reads GameManager's sound setting and sets volume to 1 or 0.
 * Mute and unmute change only bgm and effect, so bgm2 keeps its own volume.
 */
using UnityEngine;

public class SoundManager : Singleton1<SoundManager>
{
    public AudioSource bgm;
    public AudioSource bgm2;
    public AudioSource effect;

    protected override void Awake()
    {
        base.Awake();
        if (Singleton1<GameManager>.Instance.sound == 1)
        {
            ListenAudio();
        }
        else
        {
            MuteAudio();
        }
    }

    public void PlayEffect(SoundType soundType)
    {
        // Skipped silently when no SoundRegister exists; a SoundType with no entry assigns a null
        // clip.
        if (Singleton1<SoundRegister>.Instance != null)
        {
            effect.clip = Singleton1<SoundRegister>.Instance.GetClip(soundType);
            effect.Play();
        }
    }

    public void MuteAudio()
    {
        bgm.volume = 0;
        effect.volume = 0;
    }

    public void ListenAudio()
    {
        bgm.volume = 1;
        effect.volume = 1;
    }

    public void PlayBgm(SoundType soundType, bool isLoop = false)
    {
        if (Singleton1<SoundRegister>.Instance != null)
        {
            bgm.clip = Singleton1<SoundRegister>.Instance.GetClip(soundType);
            bgm.Play();
            bgm.loop = isLoop;
        }
    }

    public void PlayBgm2(SoundType soundType, bool isLoop = false)
    {
        if (Singleton1<SoundRegister>.Instance != null)
        {
            bgm2.clip = Singleton1<SoundRegister>.Instance.GetClip(soundType);
            bgm2.Play();
            bgm2.loop = isLoop;
        }

    }

    public void PauseBgm2()
    {
        bgm2.Pause();
    }
}
