/*
 * Resolves taking the match. Action hides the player and branches on whether brick3 is active and
 * whether any entry of images already shows sprite. If one does, the game stops and Delety runs
 * the fall and teacher failure. If none does, Delety2 adds prop to the pack and destroys Match. If
 * brick3 is inactive, the player only hops and turns around.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1火把
/// </summary>
public class Match : BaseProp{

    public GameObject brick3;
    public Image[] images;
    public Sprite sprite;
    public Prop prop;

    /// <summary>
    /// Never reset, so once a scan finds sprite, every later call takes the failure branch even if
    /// the images change.
    /// </summary>
    bool isHave;

    public Sprite failSp;
    Vector3 startPos;
    public void Action() {

        if (!UIGameManager.Instance.isGameStart) {
            return;
        }

        UIGameManager.Instance.HidePlayer();
        if (brick3.activeSelf) {
            foreach (var item in images) {
                // Compares sprite references. A single match is enough, and the loop runs to the
                // end without breaking.
                if (item.sprite == sprite) {
                    isHave = true;
                }
            }

            if (isHave) {
                UIGameManager.Instance.isGameStart = false;
                OpenObj("PlayerTake");
                GetObj("PlayerTake").GetComponent<Animator>().enabled = true;
                StartCoroutine(Delety());
            } else {

                OpenObj("PlayerTake");
                StartCoroutine(Delety2());
            }

        }else {

            OpenObj("PlayerTakeNo");
            GetObj("PlayerTakeNo").transform.DOJump(GetObj("PlayerTakeNo").transform.position, 0.3f, 1, 1).OnComplete(()=> {

                CloseObj("PlayerTakeNo");
                OpenObj("PlayerTurn");

            });

        }
    }

    IEnumerator Delety() {
        yield return new WaitForSeconds(2);
        CloseObj("PlayerTake");
        OpenObj("PlayerDown2");
        if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.Shuai);
        OpenObj("Teacher");
        GetObj("Teacher").transform.DOMoveX(GetObj("TeacherEnd").transform.position.x, 1).OnComplete(()=> {
            UIGameManager.Instance.GameOver(0.5f,failSp, "失败统一之寺庙背景");


        });

    }

    IEnumerator Delety2() {

        yield return new WaitForSeconds(1);

        CloseObj("PlayerTake");
        OpenObj("PlayerTurn");
        ItemPack.Instance.PutIn(prop);
        Destroy(GetObj("Match"));
    }
}
