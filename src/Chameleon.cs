using UnityEngine;

public class Chameleon : BaseProp
{
    public GameObject[] gameObjects;
    public Prop prop;
    private int num;
    public void Action()
    {
        if (!PlayerPrefs.HasKey("BianSeLong"))
        {
            PlayerPrefs.SetInt("BianSeLong", 1);
        }

        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        if (num == gameObjects.Length)
        {
            gameObjects[num - 1].SetActive(false);
            ItemPack.Instance.PutIn(prop);
            gameObjects[2].SetActive(true);
            Destroy(this.gameObject);
            return;
        }
        if (num > 0)
        {
            gameObjects[num - 1].SetActive(false);
        }
        gameObjects[num].SetActive(true);
        num++;

    }
}
