/*
 * Drives the outcomes of several cliff scenes, each entered through one public action: Action,
 * ActionS15, ActionS16 or ActionS17. Each action first returns if isGameStart is false, then
 * checks which scene objects are active to pick an outcome, and most outcomes clear isGameStart
 * before running DOTween moves and coroutines that end in GameOver or GameCompelete. sprites is
 * shared by all of them: index 0 goes to GameOver, index 1 to GameCompelete, and index 2 goes with
 * an achievement title or as a swapped image, so the array needs at least three entries.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GO : BaseProp
{
    public Sprite[] sprites;

    public void Action()
    {

        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;

        }

        // A vine or rope on the player makes the jump fail at once; Delety2 shows the matching
        // crying sprite and ends in GameOver.
        if (GetObj("PllyerVine").activeSelf || GetObj("PllyerRope").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            if (GetObj("PllyerVine").activeSelf)
            {
                CloseObj("PllyerVine");
                StartCoroutine(Delety2(true));

            }
            if (GetObj("PllyerRope").activeSelf)
            {
                CloseObj("PllyerRope");
                StartCoroutine(Delety2(false));
            }

        }
        else
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            // Background timeline from the call: Y move 0 to 0.2 s, X move delayed 2.2 s so it
            // runs 2.4 to 2.6 s, final Y move delayed 1.5 s more so it runs 4.1 to 4.3 s,
            // following the jump that Delety runs in parallel.
            Singleton<UIGameManager>.Instance.scene.bg.transform.DOMoveY(GetObj("bgPos1").transform.position.y, 0.2f).SetEase(Ease.Linear).OnComplete(
       () =>
       {

           // PlayerJump is opened at 0.2 s, before Delety starts tweening it at 0.3 s.
           CloseObj("PlayerTurn");
           OpenObj("PlayerJump");
           Singleton<UIGameManager>.Instance.scene.bg.transform.DOMoveX(GetObj("bgPos2").transform.position.x, 0.2f).SetDelay(2.2f).SetEase(Ease.Linear).OnComplete(
       () =>
       {
           Singleton<UIGameManager>.Instance.scene.bg.transform.DOMoveY(GetObj("bgPos3").transform.position.y, 0.2f).SetDelay(1.5f).SetEase(Ease.Linear);
       }
   );
       }
   );
            StartCoroutine(Delety());
        }

    }

    IEnumerator Delety()
    {
        yield return new WaitForSeconds(0.3f);
        // DOJump with power 2 and a single jump over 2 s lands on PlayerJumpEnd about 2.3 s after
        // Action was called.
        GetObj("PlayerJump").transform.DOJump(GetObj("PlayerJumpEnd").transform.position, 2f, 1, 2f).SetEase(Ease.Linear);

        // Waiting 2.5 s outlasts the 2 s jump, so the Stone check runs about 0.5 s after landing,
        // at roughly 2.8 s.
        yield return new WaitForSeconds(2.5f);
        // Stone active sends the player to PlayerSit and GameOver; otherwise the player moves on
        // to PlayerJumpEnd3 and the level completes.
        if (GetObj("Stone").activeSelf)
        {
            // Snapping to PlayerJumpEnd pins the exact landing spot before the next move, whatever
            // the jump tween left.
            GetObj("PlayerJump").transform.position = GetObj("PlayerJumpEnd").transform.position;
            yield return new WaitForSeconds(0.3f);
            GetObj("PlayerJump").transform.DOMove(GetObj("PlayerSit").transform.position, 1f).OnComplete(
          () =>
          {
              CloseObj("PlayerJump");
              OpenObj("PlayerSit");
              Singleton<UIGameManager>.Instance.GameOver(1f, sprites[0], "失败之墓地", sprites[2], "蹦极床（小成就）");
              // The second achievement title is marked new only when the JianGang key exists in
              // PlayerPrefs; the completion path below makes the same check.
              if (PlayerPrefs.HasKey("JianGang"))
              {
                Singleton<UIGameManager>.Instance.ChangeIsNew("金刚（小成就）");
              }
          }
              );

        }
        else
        {
            GetObj("PlayerJump").transform.DOMove(GetObj("PlayerJumpEnd3").transform.position, 1f).OnComplete(
                () =>
                {
                    Singleton<UIGameManager>.Instance.GameCompelete(0.5f, sprites[1], "成功统一之悬崖背景", sprites[2], "蹦极床（小成就）");
                    if (PlayerPrefs.HasKey("JianGang"))
                    {
                        Singleton<UIGameManager>.Instance.ChangeIsNew("金刚（小成就）");
                    }
                }
            );
        }


    }

    IEnumerator Delety2(bool isVine)
    {
        // Either branch takes 0.4 s to swap the jumping sprite for the crying one; the Teacher
        // then slides for 2 s and GameOver is called 2.4 s after start.
        if (isVine)
        {
            yield return new WaitForSeconds(0.2f);
            OpenObj("PllyerVineJumo");
            yield return new WaitForSeconds(0.2f);
            CloseObj("PllyerVineJumo");
            OpenObj("PllyerVineCry");

        }
        else
        {
            yield return new WaitForSeconds(0.2f);
            OpenObj("PllyerRopeJumo");
            yield return new WaitForSeconds(0.2f);
            CloseObj("PllyerRopeJumo");
            OpenObj("PllyerRopeCry");
        }
        OpenObj("Teacher");
        GetObj("Teacher").transform.DOMoveX(GetObj("TeacherEnd").transform.position.x, 2f);
        yield return new WaitForSeconds(2f);
        Singleton<UIGameManager>.Instance.GameOver(0.5f, sprites[0], "失败之墓地");

    }


    public void ActionS15()
    {
        if(!Singleton<UIGameManager>.Instance.isGameStart){
                return;
        }

        // Only the first active object among PlayerStand, Rope, RopeAndGuan, RopeAndVine and
        // RopeAndAxe, in that order, picks the outcome.
        if (GetObj("PlayerStand").activeSelf)
        {
            CloseObj("PlayerStand");
            OpenObj("PlayerRun");
            GetObj("PlayerRun").transform.DOMoveX(GetObj("PlayerRun　End").transform.position.x, 1f).OnComplete(
            () =>
            {
                CloseObj("PlayerRun");
                OpenObj("PlayerDown");
                GetObj("PlayerDown").transform.DOMoveY(GetObj("PlayerDownEnd").transform.position.y, 2f);
            }
            );
            // Called right away rather than from a tween callback, so GameOver starts alongside
            // the 1 s run and the 2 s fall.
            Singleton<UIGameManager>.Instance.GameOver(2.5f, sprites[0], "失败之墓地");
        }
        else if (GetObj("Rope").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            CloseObj("PlayerTurn");
            OpenObj("PlayerJump");
            GetObj("PlayerJump").transform.DOMove(GetObj("PlayerJumpEnd").transform.position, 1f).OnComplete(
            () =>
            {
                GetObj("PlayerJump").transform.DOMoveY(GetObj("PlayerDownEnd").transform.position.y, 2f).OnComplete(
                    () =>
                    {
                        Singleton<UIGameManager>.Instance.GameOver(1f, sprites[0], "失败之墓地");
                    }
                );
            }
            );
        }
        else if (GetObj("RopeAndGuan").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            CloseObj("PlayerTurn");
            OpenObj("PlayerJump");
            GetObj("PlayerJump").transform.DOMove(GetObj("PlayerJump2").transform.position, 1f).OnComplete(
            () =>
            {
                CloseObj("PlayerJump");
                OpenObj("PlayerJump2");
                GetObj("RopeAndGuan").transform.DOMoveX(GetObj("RopeEnd1").transform.position.x, 0.5f).SetEase(Ease.Linear);
                // Rope and player move to RopeEnd1 together over 0.5 s; the rope swap and the fall
                // wait only for the player's tween.
                GetObj("PlayerJump2").transform.DOMoveX(GetObj("RopeEnd1").transform.position.x, 0.5f).OnComplete(
                ()=>{
                        CloseObj("RopeAndGuan");
                        OpenObj("RopeEnd1");
                        OpenObj("Guan2");
                        GetObj("PlayerJump2").transform.DOMoveY(GetObj("PlayerJump2End").transform.position.y, 2f).OnComplete(
                        () =>
                        {
                               Singleton<UIGameManager>.Instance.GameOver(0.5f, sprites[0]);
                        });
                }
                );
                


            }
            );
        }
                else if (GetObj("RopeAndVine").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            CloseObj("PlayerTurn");
            OpenObj("PlayerJump");
            GetObj("PlayerJump").transform.DOMove(GetObj("PlayerJump2").transform.position, 1f).SetEase(Ease.Linear).OnComplete(
            () =>
            {
                CloseObj("PlayerJump");
                OpenObj("PlayerJump2");
                // Same sequence as the RopeAndGuan branch, with Vine2 instead of Guan2 and linear
                // easing on the player's moves.
                GetObj("RopeAndVine").transform.DOMoveX(GetObj("RopeEnd1").transform.position.x, 0.5f).SetEase(Ease.Linear);
                GetObj("PlayerJump2").transform.DOMoveX(GetObj("RopeEnd1").transform.position.x, 0.5f).SetEase(Ease.Linear).OnComplete(
                ()=>{
                        CloseObj("RopeAndVine");
                        OpenObj("RopeEnd1");
                        OpenObj("Vine2");
                        GetObj("PlayerJump2").transform.DOMoveY(GetObj("PlayerJump2End").transform.position.y, 2f).OnComplete(
                        () =>
                        {
                               Singleton<UIGameManager>.Instance.GameOver(0.5f, sprites[0]);
                        });
                }
                );
                

            }
            );
        }
                else if (GetObj("RopeAndAxe").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            CloseObj("PlayerTurn");
            OpenObj("PlayerJump");
            GetObj("PlayerJump").transform.DOMove(GetObj("PlayerJump2").transform.position, 1f).OnComplete(
            () =>
            {
                CloseObj("PlayerJump");
                OpenObj("PlayerJump2");
                CloseObj("RopeAndAxe");
                OpenObj("RopeEnd2");
                OpenObj("Axe2");
                // Uses local coordinates: Axe2 moves to the local Y that PlayerJump2End has within
                // its own parent, over 3 s with linear easing.
                GetObj("Axe2").transform.DOLocalMoveY(GetObj("PlayerJump2End").transform.localPosition.y, 3f).SetEase(Ease.Linear);
                // Parenting PlayerJump2 to RopeEnd2 makes the player ride along with every later
                // RopeEnd2 move, here and in DeletyS15; SetParent keeps the world position by
                // default.
                GetObj("PlayerJump2").transform.SetParent(GetObj("RopeEnd2").transform);
                GetObj("RopeEnd2").transform.DOMoveX(GetObj("RopeEnd3").transform.position.x, 1f);
                // DeletyS15 starts together with the 1 s move to RopeEnd3, so its 1.1 s wait lets
                // that move finish first.
                StartCoroutine(DeletyS15());
                
                
            }
            );
        }



    }
    
    IEnumerator DeletyS15()
    {
            yield return new WaitForSeconds(1.1f);
                // The background shift uses a fixed local position, not a marker object.
                Singleton<UIGameManager>.Instance.scene.bg.transform.DOLocalMove(new Vector3(-1260, 0, 0), 0.2f);
                yield return new WaitForSeconds(0.4f);
                // The second swing, to RopeEnd4, starts 1.5 s after DeletyS15 begins; the sprite
                // swap and the final 1.2 s move wait for it to finish.
                GetObj("RopeEnd2").transform.DOMoveX(GetObj("RopeEnd4").transform.position.x, 1f).SetEase(Ease.Linear).OnComplete(
                ()=>{
                        GetObj("PlayerJump2").GetComponent<Image>().sprite = sprites[2];
                        // SetNativeSize resizes the Image's RectTransform to the pixel size of
                        // sprites[2], because the new sprite can differ in size from the old one.
                        GetObj("PlayerJump2").GetComponent<Image>().SetNativeSize();
                        GetObj("PlayerJump2").transform.DOMove(GetObj("PlayerJump2End2").transform.position, 1.2f).OnComplete(
                        ()=>{
                              Singleton<UIGameManager>.Instance.GameCompelete(0.5f, sprites[1]);  
                        }
                        );
                }
                );

    }

    public void ActionS16()
    {


         if(!Singleton<UIGameManager>.Instance.isGameStart){
                return;
        }

        // PlayerStand2 leads to completion; the PlayerTurn branches lead to GameOver, chosen by
        // whether Rope2, BrideDuan or BrideSong is active.
        if (GetObj("PlayerStand2").activeSelf)
        {
                Singleton<UIGameManager>.Instance.isGameStart = false;
                GetObj("PlayerStand2").transform.DOMove(GetObj("PlayerStandEnd").transform.position, 2f).OnComplete(
                ()=>{
                        StartCoroutine(DeletyS16());
                }
                );

        }
        else if (GetObj("PlayerTurn").activeSelf && GetObj("Rope2").activeSelf)
        {
            CloseObj("PlayerTurn");
            OpenObj("PlayerRun");
            GetObj("PlayerRun").transform.DOMoveX(GetObj("PlayerRunEnd").transform.position.x, 1f).OnComplete(
            ()=>{
                CloseObj("Go");
                CloseObj("PlayerRun");
                OpenObj("PlayerRunEnd");
                Singleton<UIGameManager>.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
                // MuBan drops over 1.5 s after the run ends, alongside the GameOver call made just
                // before it.
                GetObj("MuBan").transform.DOMoveY(GetObj("MuBanEnd").transform.position.y, 1.5f);
            }
            );

        }
        else if (GetObj("PlayerTurn").activeSelf && GetObj("BrideDuan").activeSelf && !GetObj("Rope2").activeSelf)
        {
            CloseObj("PlayerTurn");
            OpenObj("PlayerRun");
            GetObj("PlayerRun").transform.DOMoveX(GetObj("PlayerRunEnd").transform.position.x, 1f).OnComplete(
            ()=>{
                CloseObj("PlayerRun");
                OpenObj("PlayerRunEnd");
                CloseObj("BrideDuan");
                CloseObj("Go");
                OpenObj("BrideDiao");
                Singleton<UIGameManager>.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
            }
            );
        }
        else if (GetObj("PlayerTurn").activeSelf && GetObj("BrideSong").activeSelf && !GetObj("Rope2").activeSelf)
        {
 CloseObj("PlayerTurn");
            OpenObj("PlayerRun");
            GetObj("PlayerRun").transform.DOMoveX(GetObj("PlayerRunEnd").transform.position.x, 1f).OnComplete(
            ()=>{
                CloseObj("PlayerRun");
                OpenObj("PlayerRunEnd");
                CloseObj("BrideSong");
                OpenObj("BrideDiaoNo");
                Singleton<UIGameManager>.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
            }
            );

        }

    }

     IEnumerator DeletyS16()
    {
                // Timeline after PlayerStand2 reaches PlayerStandEnd: background shift over 0.2 s,
                // a 0.4 s pause, then a 2 s move to the PlayerRun2 marker before the sprites swap
                // and GameCompelete runs.
                Singleton<UIGameManager>.Instance.scene.bg.transform.DOLocalMove(new Vector3(-1260, 0, 0), 0.2f);
                yield return new WaitForSeconds(0.4f);

                GetObj("PlayerStand2").transform.DOMove(GetObj("PlayerRun2").transform.position, 2f).OnComplete(
                ()=>{
                        CloseObj("PlayerStand2");
                        OpenObj("PlayerRun2");
                        Singleton<UIGameManager>.Instance.GameCompelete(1f, sprites[1], "成功统一之悬崖背景", sprites[2], "跳一跳（小成就）");
                }
                );
    }


    public void ActionS17(){
        if(!Singleton<UIGameManager>.Instance.isGameStart){
                return;
        }
        if(GetObj("MuscleMenPa").activeSelf){
            Singleton<UIGameManager>.Instance.isGameStart = false;
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerRun");
                GetObj("PlayerRun").transform.DOMove(GetObj("PlayerRunEnd1").transform.position, 1f).OnComplete(
                ()=>{
                    // After reaching PlayerRunEnd1 the run sprite drops to Stone2End's Y over 2 s,
                    // and only then is GameOver called.
                    GetObj("PlayerRun").transform.DOMoveY(GetObj("Stone2End").transform.position.y, 2f).OnComplete(
                    ()=>{
                             Singleton<UIGameManager>.Instance.GameOver(1f, sprites[0], "失败之墓地");
                    }
                    );
                }
                );

        }
        if(GetObj("MuscleMenSit").activeSelf){
                Singleton<UIGameManager>.Instance.isGameStart = false;
                CloseObj("MuscleMenSit");
                 Singleton<UIGameManager>.Instance.HidePlayer();
                OpenObj("PlayerBeJump");
                // Rope moves to local X 720 over 1 s, finishing before DeletyS17's first 1.2 s
                // wait ends.
                GetObj("Rope").transform.DOLocalMoveX(720 ,1f);
                StartCoroutine(DeletyS17());
        
        }
    }

    IEnumerator DeletyS17(){
        // Timeline from start: background shift at 1.2 s, rope move to RopeEnd from 1.7 to 2.7 s,
        // runners move from 3.2 to 5.2 s, BlueMenHand shown from 4.2 to 6.2 s, then GameCompelete.
        yield return new WaitForSeconds(1.2f);
                Singleton<UIGameManager>.Instance.scene.bg.transform.DOLocalMove(new Vector3(-1260, 0, 0), 0.2f);
                yield return new WaitForSeconds(0.5f);
                GetObj("Rope").transform.DOMoveX(GetObj("RopeEnd").transform.position.x, 1f).OnComplete(
                ()=>{
                        CloseObj("PlayerBeJump");
                    OpenObj("MuscleMenRun");
                    OpenObj("PlayerRun2");
                }
                );
                yield return new WaitForSeconds(1.5f);
                // PlayerRun2 and MuscleMenRun head for the same PlayerRun2End X over the same 2 s,
                // so they arrive together and each closes itself on arrival.
                GetObj("PlayerRun2").transform.DOMoveX(GetObj("PlayerRun2End").transform.position.x ,2f).OnComplete(
                ()=>{
                    CloseObj("PlayerRun2");
                }
                );
                GetObj("MuscleMenRun").transform.DOMoveX(GetObj("PlayerRun2End").transform.position.x, 2f).OnComplete(
                ()=>{
                    CloseObj("MuscleMenRun");
                }
                );
                yield return new WaitForSeconds(1);
                OpenObj("BlueMenHand");
                yield return new WaitForSeconds(2f);
                CloseObj("BlueMenHand");
                Singleton<UIGameManager>.Instance.GameCompelete(1f, sprites[1], "成功之肌肉男");
    }


}
