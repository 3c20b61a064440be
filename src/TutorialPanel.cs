/*
 * Plays a scripted tutorial each time the panel is enabled. OnEnable resets the demo objects and
 * restarts the StartTuTorialPanel coroutine. The coroutine fades in localized text and moves a
 * Hand object through tap, select and drag steps with DOTween. All objects are found by name in
 * gameObjects. The enter button shown at the end stores the XLYTutorial pref, opens first when it
 * is set, and hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TutorialPanel : MonoBehaviour
{
    public GameObject[] gameObjects;

    public Text text;

    public First first;
    /// <summary>
    /// Unlike Scene.GetObj it does not skip null slots; an unmatched name returns null.
    /// </summary>
    public GameObject GetGameObject(string name)
    {
        foreach (var item in gameObjects)
        {
            if (item.name == name)
            {
                return item;
            }
        }
        return null;
    }
    public void OnEnable()
    {
        GetGameObject("badBeer").SetActive(false);
        GetGameObject("EnterBtn").SetActive(false);
        GetGameObject("beer").SetActive(true);
        GetGameObject("JianDao").SetActive(true);
        GetGameObject("Item").SetActive(true);
        GetGameObject("HandItem").SetActive(false);
        // Stopping by the same string name first keeps a re-enable from running two copies of the
        // sequence at once.
        StopCoroutine("StartTuTorialPanel");
        StartCoroutine("StartTuTorialPanel");
        text.gameObject.SetActive(false);
    }
    IEnumerator StartTuTorialPanel()
    {
        yield return new WaitForSeconds(0.5f);

        GetGameObject("bg").SetActive(true);
        yield return new WaitForSeconds(1);

        text.text = Singleton1<LocalizationManager>.Instance.GetValue("游戏介绍");
        // Starts fully transparent so the 1 s fade runs from 0 to 1; the text switches to the next
        // key when the fade ends.
        text.color = new Color(1, 1, 1, 0);
        text.gameObject.SetActive(true);
        text.DOFade(1, 1).OnComplete(() =>
        {
            text.text = Singleton1<LocalizationManager>.Instance.GetValue("点击特别的物品");
            GetGameObject("Quan").SetActive(true);
        });
        yield return new WaitForSeconds(1);
        GetGameObject("Quan").SetActive(false);
        yield return new WaitForSeconds(0.5f);
        GetGameObject("Quan").SetActive(true);
        yield return new WaitForSeconds(0.5f);
        GetGameObject("Quan").SetActive(false);

        GetGameObject("Hand").transform.position = GetGameObject("position1").transform.position;
        GetGameObject("Hand").SetActive(true);
        GetGameObject("Hand").transform.DOMove(GetGameObject("JianDao").transform.position, 2).OnComplete(() =>
        {
            GetGameObject("JianDao").SetActive(false);
            GetGameObject("Hand").SetActive(false);
            GetGameObject("itemPack").SetActive(true);
        });
        // The 3.2 s wait covers the 2 s hand tween plus a pause before the next step.
        yield return new WaitForSeconds(3.2f);

        text.text = Singleton1<LocalizationManager>.Instance.GetValue("选中道具栏中道具");

        GetGameObject("Hand").SetActive(true);
        GetGameObject("Hand").transform.position = GetGameObject("position2").transform.position;

        GetGameObject("Hand").transform.DOMove(GetGameObject("Item").transform.position, 2).OnComplete(() =>
        {
            GetGameObject("Item").SetActive(false);
            GetGameObject("HandItem").SetActive(true);
        });
        yield return new WaitForSeconds(3.2f);

        text.text = Singleton1<LocalizationManager>.Instance.GetValue("将道具拖到场景中的物品中");

        // The hand continues from the Item position, so it is not repositioned here.
        GetGameObject("Hand").transform.DOMove(GetGameObject("beer").transform.position, 2).OnComplete(() =>
        {
            GetGameObject("beer").SetActive(false);
            GetGameObject("badBeer").SetActive(true);
            GetGameObject("Hand").SetActive(false);
            GetGameObject("EnterBtn").SetActive(true);
            GetGameObject("itemPack").SetActive(false);
        });

    }

    public void OnEnterBtn()
    {
        PlayerPrefs.SetInt("XLYTutorial", 1);
        if (first !=null)
        {
            first.Open();
        }

        gameObject.SetActive(false);

    }
}
