/*
 * Wires two buttons to rain audio. The right button plays the Yu sound on SoundManager's bgm2
 * channel and the left button pauses bgm2, both only while CloundBad is active and a SoundManager
 * exists.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Rain : BaseProp
{
    public Button rightBtn;
    public Button leftBtn;
    protected override void Start()
    {
        rightBtn.onClick.AddListener(PlayVioce);
        leftBtn.onClick.AddListener(PauseVioce);
    }
    public void PlayVioce()
    {
        if (GetObj("CloundBad").activeSelf == true)
        {
            if (SoundManager.Instance != null)
            {
                SoundManager.Instance.PlayBgm2(SoundType.Yu,false);
            }
        }

    }
    public void PauseVioce()
    {
        if (GetObj("CloundBad").activeSelf == true)
        {
            if (SoundManager.Instance != null)
            {
                SoundManager.Instance.bgm2.Pause();
            }
        }

    }

}
