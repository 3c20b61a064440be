/*
 * Drives a ten-second wind cycle while the game is running. ShowWind toggles the wind on and off,
 * playing or pausing the wind sound and swapping each calm scenery object with its windblown
 * version. If Jingji is present and burning, the fire alternates between Fire and Fire2 with the
 * wind and the shared timer restarts. Update lets Fire burn Jingji away about two seconds after
 * each restart.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Wind : BaseProp
{



    protected override void Start()
    {
        // BaseProp's own Start runs first, before the wind cycle begins.
        base.Start();
        StartCoroutine(ShowWind());
    }
    float timer;
    IEnumerator ShowWind()
    {
        bool isWindy = false;
        while (true)
        {
            yield return new WaitForSeconds(10);

            // A tick that comes while the game is not running is skipped entirely, so isWindy does
            // not advance.
            if (Singleton<UIGameManager>.Instance.isGameStart)
            {
                isWindy = !isWindy;
                if (isWindy)
                {
                    if (Singleton<SoundManager>.Instance != null)
                    {

                        Singleton<SoundManager>.Instance.PlayBgm2(SoundType.Feng, false);
                    }
                }
                else
                {
                    if (Singleton<SoundManager>.Instance != null)
                    {

                        Singleton<SoundManager>.Instance.bgm2.Pause();
                    }
                }

                GetObj("Tree").SetActive(!isWindy);
                GetObj("TreeChui").SetActive(isWindy);
                GetObj("SmokeNo").SetActive(!isWindy);
                GetObj("SmokeHave").SetActive(isWindy);
                GetObj("BoskNo").SetActive(!isWindy);
                GetObj("BoskChui").SetActive(isWindy);
                GetObj("Wind1").SetActive(isWindy);
                GetObj("Wind2").SetActive(isWindy);
                if (GetObj("Jingji").activeSelf)
                {
                    if (GetObj("Fire").activeSelf || GetObj("Fire2").activeSelf)
                    {
                        GetObj("Fire").SetActive(isWindy);
                        GetObj("Fire2").SetActive(!isWindy);
                        timer = 0;
                    }
                }
            }
            
        }
    }

    private void Update()
    {
        if (GetObj("Fire").activeSelf)
        {
            timer += Time.deltaTime;
            // The burn happens on the first frame past 2 seconds while the game is running.
            if (timer>2)
            {
                if (Singleton<UIGameManager>.Instance.isGameStart)
                {
                    GetObj("Jingji").SetActive(false);
                    CloseObj("Fire");
                    CloseObj("Fire2");
                }
               
            }
        }
    }

}
