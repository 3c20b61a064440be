/*
 * Fills up to three brick slots: each accepted item, 20104 or 20105, is consumed, and the next
 * entry of gameObjects is shown with goodBrick or badBrick.
 */
using UnityEngine;

public class BrickArea : BaseProp
{
    public GameObject[] gameObjects;
    public Sprite goodBrick;
    public Sprite badBrick;
    private int brickCount;
    public void EnterAction()
    {
        UIGameManager.Instance.enterAction = null;
        UIGameManager.Instance.enterAction = PlayerAction;
    }

    public void PlayerAction()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // brickCount is the index of the next empty slot; the cap of 3 means gameObjects needs at
        // least three entries, and further items are ignored without being consumed.
        if (brickCount >= 3)
        {
            return;
        }
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20104)
        {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            // Example: after two good bricks brickCount is 2, so a 20105 item fills gameObjects[2]
            // with badBrick and raises the count to 3.
            gameObjects[brickCount].GetComponent<UnityEngine.UI.Image>().sprite = goodBrick;
            gameObjects[brickCount].SetActive(true);
            brickCount++;
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20105)
        {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            gameObjects[brickCount].GetComponent<UnityEngine.UI.Image>().sprite = badBrick;
            gameObjects[brickCount].SetActive(true);
            brickCount++;
        }
    }
}
