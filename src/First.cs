/*
 * Plays a scripted street cutscene, at Start when the PlayerPrefs key XLYTutorial exists, or
 * whenever Open is called. The Player coroutine blocks input, then repeatedly closes a figure,
 * opens its walking or running copy and tweens that copy toward a matching End marker, using fixed
 * waits to order the steps. Input returns only in the final tween's callback, about 15.5 seconds
 * after the start: waits of 1, 2.5, 1, 2.5, 2, 2, 1 and 1 seconds, then a 2.5 s tween.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class First : BaseProp
{

    // Start is called before the first frame update
    public void Start()
    {
        if (PlayerPrefs.HasKey("XLYTutorial"))
        {
            StartCoroutine(Player());
        }
    }

    public IEnumerator Player()
    {
        Singleton<UIGameManager>.Instance.isGameStart = false;
        yield return new WaitForSeconds(1);
        CloseObj("WeakMen");
        OpenObj("WeakMenWalk");
        GetObj("WeakMenWalk").transform.DOMoveX(GetObj("WeakMenWalkEnd").transform.position.x, 2);
        // Waiting 2.5 s lets the 2 s walk finish and leaves a half-second pause before the next
        // figure reacts.
        yield return new WaitForSeconds(2.5f);
        CloseObj("WeakMenWalk");
        CloseObj("MuscleMen");
        OpenObj("MuscleMenStand");
        yield return new WaitForSeconds(1);
        CloseObj("MuscleMenStand");
        OpenObj("MuscleMenRun");
        GetObj("MuscleMenRun").transform.DOMoveX(GetObj("MuscleMenRunEnd").transform.position.x, 2);
        yield return new WaitForSeconds(2.5f);
        CloseObj("MuscleMenRun");
        OpenObj("Bird");
        
        GetObj("Bird").transform.DOMoveX(GetObj("BirdEnd").transform.position.x, 4).SetEase(Ease.Linear).OnComplete(() =>
        {
        });
        // The bird's 4 s flight is still running here, so the effect and the falling Shit start
        // halfway through it.
        yield return new WaitForSeconds(2f);
        if (SoundManager.Instance != null)
        {
            SoundManager.Instance.PlayEffect(SoundType.playButton);
        }
        OpenObj("Shit");
        GetObj("Shit").transform.DOMoveY(GetObj("ShitEnd").transform.position.y, 2);
        yield return new WaitForSeconds(2f);
        CloseObj("Shit");
        CloseObj("Stunner");
        CloseObj("MaWeiGril");
        CloseObj("BlueGril");
        OpenObj("StunnerHave");
        OpenObj("MaWeiGrilJing");
        OpenObj("BlueGrilJing");
        yield return new WaitForSeconds(1);
        CloseObj("StunnerHave");
        OpenObj("StunnerRun");
        GetObj("StunnerRun").transform.DOMoveX(GetObj("StunnerRunEnd").transform.position.x, 2);
        yield return new WaitForSeconds(1);
        CloseObj("MaWeiGrilJing");
        CloseObj("BlueGrilJing");
        OpenObj("MaWeiGrilRun");
        OpenObj("BlueGrilRun");
        GetObj("BlueGrilRun").transform.DOMoveX(GetObj("StunnerRunEnd").transform.position.x, 2);
        // At 2.5 s this is the last of the three final tweens to end, so its callback hides all
        // three runners and re-enables input.
        GetObj("MaWeiGrilRun").transform.DOMoveX(GetObj("StunnerRunEnd").transform.position.x, 2.5f).OnComplete(() =>
        {
            CloseObj("MaWeiGrilRun");
            CloseObj("BlueGrilRun");
            CloseObj("StunnerRun");
            Singleton<UIGameManager>.Instance.isGameStart = true;
        });
    }

    /// <summary>
    /// Starts the same coroutine as Start, whether or not the XLYTutorial key exists.
    /// </summary>
    public void Open()
    {
        StartCoroutine(Player());
    }
}
