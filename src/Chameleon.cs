/*
 * Each tap steps through gameObjects, showing one entry and hiding the previous; the tap after the
 * last entry hides it, gives prop, activates gameObjects[2] and destroys this object.
 */
using UnityEngine;

public class Chameleon : BaseProp
{
    public GameObject[] gameObjects;
    public Prop prop;
    private int tapCount;
    public void Action()
    {
        // The flag is written before the isGameStart check, so even a tap while input is blocked
        // records it.
        if (!PlayerPrefs.HasKey("BianSeLong"))
        {
            PlayerPrefs.SetInt("BianSeLong", 1);
        }

        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // With three entries, taps one to three show indices 0, 1 and 2, and the fourth tap ends
        // the sequence; gameObjects[2] requires at least three entries.
        if (tapCount == gameObjects.Length)
        {
            gameObjects[tapCount - 1].SetActive(false);
            ItemPack.Instance.PutIn(prop);
            gameObjects[2].SetActive(true);
            Destroy(this.gameObject);
            return;
        }
        if (tapCount > 0)
        {
            gameObjects[tapCount - 1].SetActive(false);
        }
        gameObjects[tapCount].SetActive(true);
        tapCount++;

    }
}
