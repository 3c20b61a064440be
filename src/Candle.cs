/*
 * Candle puzzle slot: hovering registers PlayAction, which accepts three items depending on
 * whether obj is active. Item 20131 on an active obj plays a sound, consumes the item and gives
 * prop. Item 20132 on an inactive obj increments scene.num, shows obj and runs Check, and item
 * 20133 hides obj and runs Check. Check acts only once scene.num is 4, no Prop is left under the
 * scene and the item pack is closed; JieMi then chooses between opening BlankHoleCloseArea and a
 * game over.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Candle : BaseProp,IPointerEnterHandler
{
    public GameObject obj;
    public Prop prop;
    public GameObject[] gameObjects;
    public Sprite[] sprites;
    public void OnPointerEnter(PointerEventData eventData)
    {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayAction;
    }

    public void PlayAction()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20131 && obj.activeSelf)
        {
            if (SoundManager.Instance != null)
            {
                SoundManager.Instance.PlayEffect(SoundType.HuoChai);
            }
            UIGameManager.Instance.currentItemGrid.TakeAway();
            ItemPack.Instance.PutIn(prop);
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20132 && !obj.activeSelf)
        {
            // num counts placements only; hiding obj with 20133 does not lower it.
            UIGameManager.Instance.scene.num++;
            UIGameManager.Instance.currentItemGrid.TakeAway();
            obj.SetActive(true);
            Check();
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20133 && obj.activeSelf)
        {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            obj.SetActive(false);
            Check();
        }
    }

   /// <summary>
   /// Returns true only when CandleFire2 is inactive and every entry of gameObjects is active; an
   /// empty array passes the loop.
   /// </summary>
   private bool JieMi()
    {
        if (GetObj("CandleFire2").activeSelf == true)
        {
            return false;
        }

        foreach (var item in gameObjects)
        {
            if(!item.activeSelf)
            {
                return false;
            }
        }

        return true;
    }


    public void Check()
    {
        // Example: with num at 4, a single Prop still under the scene keeps Check silent.
        if (UIGameManager.Instance.scene.num == 4 && UIGameManager.Instance.scene.transform.GetComponentsInChildren<Prop>().Length == 0 && !ItemPack.Instance.gameObject.activeSelf)
        {
            if(JieMi())
            {
                CloseObj("CandleBoxArea");
                UIGameManager.Instance.OpenImageRaycast(GetObj("BlankHoleCloseArea"));
            }
            else
            {
                // Shakes the background for 2 s, matching GameOver's 2 s delay, and uses
                // sprites[1], so sprites needs two entries.
                UIGameManager.Instance.scene.bg.transform.DOShakePosition(2, new Vector3(10, 10));
                UIGameManager.Instance.GameOver(2, sprites[1], "失败之洞穴坍塌");
            }

            
        }    
    }
}
