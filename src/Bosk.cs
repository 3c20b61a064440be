/*
 * A bush that shakes on every click, delivered through IPointerClickHandler to Action. On exactly
 * the third click it picks its outcome from digits in its GameObject name: two names spawn a snake
 * that ends the game, and the third reveals Axe.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Bosk : BaseProp,IPointerClickHandler
{
    public Sprite[] sprites;
    private int clickCount;
    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // clickCount keeps rising past 3, so only the third click triggers an outcome; later
        // clicks just shake.
        clickCount++;
        transform.DOShakePosition(2, new Vector3(10, 0, 0)).SetEase(Ease.Linear);
        if (clickCount == 3)
        {

            // These are separate ifs, so a name containing several of the digits runs every
            // matching branch.
            if (gameObject.name.Contains("1"))
            {
                UIGameManager.Instance.isGameStart = false;
                OpenObj("Snake2");
                // Snake2 moves to SnakeEnd over 1 s, then GameOver is called with a 0.5 s delay.
                GetObj("Snake2").transform.DOMove(GetObj("SnakeEnd").transform.position, 1).OnComplete(() =>
                {
                    OpenObj("PlayerXia");
                    UIGameManager.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
                });              
            }

            if (gameObject.name.Contains("2"))
            {
                UIGameManager.Instance.isGameStart = false;
                OpenObj("Snake1");
                GetObj("Snake1").transform.DOMove(GetObj("SnakeEnd").transform.position, 1).OnComplete(() =>
                {
                    OpenObj("PlayerXia");
                    UIGameManager.Instance.GameOver(0.5f, sprites[0], "失败之墓地");
                });
            }

            if (gameObject.name.Contains("3"))
            {
                // This branch keeps input enabled and only reveals Axe.
                OpenObj("Axe");
            }
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Action();
    }
}
