/*
 * Forwards pointer clicks on the object to PlayAction. PlayAction starts a coroutine that waits
 * one frame and then ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickProp : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        PlayAction();
        
    }

    public void PlayAction()
    {
        StartCoroutine(Delety());
    }

    IEnumerator Delety()
    {
        yield return 0;
    }
}
