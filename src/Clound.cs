/*
 * Handles items used on the cloud prop through the same enterAction registration. Item 20120 swaps
 * the normal cloud for the bad one and sends Lightning toward one of two end markers: with Stick
 * active it breaks StoneLeft and play continues, otherwise input stops and the player is shown
 * shocked before GameOver. Item 20125 lays down Stone3, shows the sun and good cloud, and pauses
 * bgm2.
 */
using DG.Tweening;
using UnityEngine;

public class Clound : BaseProp
{
        public Sprite sprite;

        public void EnterAction()
        {
                Singleton<UIGameManager>.Instance.enterAction = null;
                Singleton<UIGameManager>.Instance.enterAction = PlayerAction;
        }

        public void PlayerAction()
        {
                if (!Singleton<UIGameManager>.Instance.isGameStart)
                {
                        return;
                }
                if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20120)
                {

                        // SoundManager may be absent, so each effect call in this branch checks
                        // the instance first.
                        if (Singleton<SoundManager>.Instance != null)
                        {
                                Singleton<SoundManager>.Instance.PlayEffect(SoundType.WuNi);
                        }

                        Singleton<UIGameManager>.Instance.CloseImage(GetObj("CloundNormal").GetComponent<CanvasGroup>());
                        OpenObj("CloundBad");
                        // Stick decides success or failure and is read once, when the item is
                        // used, not when the lightning lands.
                        if (GetObj("Stick").activeSelf)
                        {
                                OpenObj("Lightning");
                                // The stone changes only in the completion callback, so it breaks
                                // when the bolt reaches LightEndSuccess after 2 s.
                                GetObj("Lightning").transform.DOMove(GetObj("LightEndSuccess").transform.position, 2f).OnComplete(
                                        () =>
                                        {
                                                if (Singleton<SoundManager>.Instance != null)
                                                {
                                                        Singleton<SoundManager>.Instance.PlayEffect(SoundType.Ya);
                                                }
                                                CloseObj("Lightning");
                                                CloseObj("StoneLeft");
                                                OpenObj("StoneBreak");
                                        }
                                );


                        }
                        else
                        {
                                // Only the failing path clears isGameStart, since it ends in
                                // GameOver after the 2 s lightning move.
                                Singleton<UIGameManager>.Instance.isGameStart = false;
                                OpenObj("Lightning");
                                GetObj("Lightning").transform.DOMove(GetObj("LightEndFail").transform.position, 2f).OnComplete(
                                        () =>
                                        {
                                                CloseObj("Lightning");
                                                CloseObj("PlayerTurn");
                                                OpenObj("PlayerDian");
                                                if (Singleton<SoundManager>.Instance != null)
                                                {
                                                        Singleton<SoundManager>.Instance.PlayEffect(SoundType.Dian);
                                                }
                                                // The inspector-assigned sprite is handed to
                                                // GameOver together with the title string.
                                                Singleton<UIGameManager>.Instance.GameOver(0.5f, sprite, "失败之白骨人");
                                        }
                                );
                        }



                }
                else if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20125)
                {
                        // Runs whether or not 20120 was used first; CloundBad is closed whether or
                        // not that branch opened it.
                        CloseObj("Stone3");
                        OpenObj("Stone3Lie");
                        OpenObj("Sun2");
                        OpenObj("CloundGood");
                        Singleton<SoundManager>.Instance.bgm2.Pause();
                        CloseObj("CloundBad");
                }


        }
}
