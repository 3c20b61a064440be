/*
 * Lets the player push the water cart. With PlayerTurn showing, it plays a two-second push and
 * restores the pose. With PlayerDaLi showing, the Delety coroutine loads the cart after half a
 * second and starts the Update cycle. Every three seconds that cycle flips state and, while
 * RiverDong is visible, swaps WatercartHave and WatercartNo.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Watercart : BaseProp
{
    float timer;
    /// <summary>
    /// Set once by Delety; Update does nothing until then.
    /// </summary>
    bool isHave;
    bool state;
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        if (GetObj("PlayerTurn").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerTui");
            GetObj("PlayerTui").transform.DOShakePosition(2,new Vector3(5,0)).OnComplete(()=> {
                Singleton<UIGameManager>.Instance.isGameStart = true;
                CloseObj("PlayerTui");
                OpenObj("PlayerTurn");

            });
        }
        else if (GetObj("PlayerDaLi").activeSelf)
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            Singleton<UIGameManager>.Instance.HidePlayer();
            OpenObj("PlayerDaLiTui");
            Singleton<UIGameManager>.Instance.isGameStart = true;
            StartCoroutine(Delety());
        }
        
    }

    IEnumerator Delety()
    {
        yield return new WaitForSeconds(0.5f);
        CloseObj("PlayerDaLiTui");
        OpenObj("PlayerTurn");
        GetComponent<Image>().enabled = false;
        OpenObj("WatercartHave");
        isHave = true;

    }
    private void Update()
    {
        if (isHave)
        {
            timer += Time.deltaTime;
            if (timer>=3)
            {
                // state flips even while RiverDong is hidden. With RiverDong visible throughout,
                // WatercartNo shows after 3 s and WatercartHave after 6 s.
                state = !state;
                if (GetObj("RiverDong").activeSelf)
                {
                    GetObj("WatercartHave").SetActive(!state);
                    GetObj("WatercartNo").SetActive(state); 
                }
                
                timer = 0;
            }
        }

    }

} 
