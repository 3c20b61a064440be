/*
 * Using item 20141 on the hole blocks input, hides the player and plays a 0.8 s animation
 * alternating two take frames; the hole image is then hidden, Hole is shown and input comes back.
 */
using System.Collections;
using UnityEngine;

public class BlackHole : BaseProp
{
    public void EnterAction()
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
        // Any other selected item leaves the state unchanged.
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20141)
        {
            UIGameManager.Instance.isGameStart = false;
            UIGameManager.Instance.HidePlayer();
            StartCoroutine(Delety());
        }
    }

    IEnumerator Delety()
    {
        OpenObj("PlayerTake");       
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerTake");
        OpenObj("PlayerTake2");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerTake2");
        OpenObj("PlayerTake");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerTake");
        OpenObj("PlayerTake2");
        yield return new WaitForSeconds(0.2f);
        CloseObj("PlayerTake2");
        OpenObj("PlayerTurn");
        // Only the image is disabled, not the GameObject, so this component and its running
        // coroutine keep going.
        GetComponent<UnityEngine.UI.Image>().enabled = false;
        // Input is restored at the end of the sequence, just before Hole appears.
        UIGameManager.Instance.isGameStart = true;
        OpenObj("Hole");
    }
}
