using UnityEngine;

public class BrickArea : BaseProp
{
    public GameObject[] gameObjects;
    public Sprite goodBrick;
    public Sprite badBrick;
    private int num;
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
        if (num >= 3)
        {
            return;
        }
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20104)
        {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            gameObjects[num].GetComponent<UnityEngine.UI.Image>().sprite = goodBrick;
            gameObjects[num].SetActive(true);
            num++;
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id == 20105)
        {
            UIGameManager.Instance.currentItemGrid.TakeAway();
            gameObjects[num].GetComponent<UnityEngine.UI.Image>().sprite = badBrick;
            gameObjects[num].SetActive(true);
            num++;
        }
    }
}
