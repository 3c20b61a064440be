/*
 * Lets the chosen inventory item act on this prop. EnterAction registers PlayAction as
 * UIGameManager's enter callback. When item 20172 is used while play is running, PlayAction
 * consumes it, sets PlayerPrefs key ZuoBiao, fades Magnet2 in over one second with input blocked,
 * then drops Magnet2 to Magnet2End's height.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class CS : BaseProp
{
    public void EnterAction()
    {
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }
    public void PlayAction()
    {
        if (Singleton<UIGameManager>.Instance.isGameStart == false) return;
        if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().id == 20172)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            PlayerPrefs.SetInt("ZuoBiao", 1);
			Singleton<UIGameManager>.Instance.isGameStart = false;
            OpenObj("CS");
			// Alpha is zeroed before the object is shown, so it fades in from transparent instead
			// of flashing opaque first.
			GetObj("Magnet2").GetComponent<Image>().color=new Color(1, 1, 1, 0);
            OpenObj("Magnet2");
            GetObj("Magnet2").GetComponent<Image>().DOFade(1, 1).OnComplete(() =>
            {
				Singleton<UIGameManager>.Instance.isGameStart = true;
				CloseObj("CS");
                GetObj("Magnet2").transform.DOMoveY(GetObj("Magnet2End").transform.position.y, 3);
			});
            
        }
    }

}
