/*
 * Feeding the bird: the hover handler accepts only item 20163, consumes it, closes this object's
 * image raycast and swaps the bird for its eating pose. After 3 s a coroutine swaps the bird back
 * if a BirdEat object is found.
 */
using System.Collections;

public class Bird : BaseProp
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

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20163)
        {
            // The item is consumed before the animation starts.
            UIGameManager.Instance.currentItemGrid.TakeAway();
            UIGameManager.Instance.CloseImageRaycast(this.gameObject);
            CloseObj("Bird");
            OpenObj("BirdEatLianZi");
            StartCoroutine(Delety());
        }

    }

    IEnumerator Delety()
    {
        yield return new UnityEngine.WaitForSeconds(3);
        // If GetObj returns null the swap is skipped and the eating pose stays.
        if (GetObj("BirdEat") != null)
        {
            CloseObj("BirdEatLianZi");
            OpenObj("Bird");
        }

    }
}
