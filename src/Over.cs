/*
 * Plays a fixed ending scene at Start, then returns through UIGameManager.OnBackBtn. The bus
 * crosses on its own tween while the BlueMove coroutine chains the blue figure's swaps, the bird
 * pass and the final run. The last move completes about 6.5 seconds in: waits of 1.5, 2 and 2
 * seconds, then a 1 s tween.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
public class Over : MonoBehaviour
{
    public GameObject[] gameObjects;
    void Start()
    {
        Move();
    }
    public void Move()
    {
        // The 1 s delay plus 2 s of linear travel puts the bus at BusEnd three seconds after
        // Start.
        GetObj("Bus").transform.DOMoveX(GetObj("BusEnd").transform.position.x, 2).SetEase(Ease.Linear).SetDelay(1);
        StartCoroutine(BlueMove());
    }
    IEnumerator BlueMove()
    {
        yield return new WaitForSeconds(1.5f);
        OpenObj("BlueMenBlack");
        GetObj("BlueMenBlack").transform.DOMove(GetObj("BlueMen").transform.position, 1).OnComplete(()=> 
        {       
            CloseObj("BlueMenBlack");
            OpenObj("BlueMen");
        });
        yield return new WaitForSeconds(2f);
        OpenObj("Bird");
        GetObj("Bird").transform.DOMoveX(GetObj("BirdEnd").transform.position.x, 1).OnComplete(() =>
        {
            CloseObj("Bird");
            CloseObj("BlueMen");
            OpenObj("BlueMen1");
        });
        yield return new WaitForSeconds(2f);
        CloseObj("BlueMen1");
        OpenObj("BlueMenRun");
        if (SoundManager.Instance != null)
        {
            SoundManager.Instance.PlayEffect(SoundType.XiaoLan);
        }
        GetObj("BlueMenRun").transform.DOMove(GetObj("BlueMenRunEnd").transform.position, 1).OnComplete(()=> 
        {
            Singleton<UIGameManager>.Instance.OnBackBtn();
        });
    }
    /// <summary>
    /// Returns the first non-null entry in gameObjects with that name, or null, so OpenObj and
    /// CloseObj need every name they use to be present.
    /// </summary>
    public GameObject GetObj(string name)
    {
        foreach(GameObject g in gameObjects)
        {
            if (g != null)
            {
                if (g.name == name)
                {
                    return g;
                }
            }
        }
        return null;
    }
    public void CloseObj(string name)
    {
        GetObj(name).SetActive(false);
    }
    public void OpenObj(string name)
    {
        GetObj(name).SetActive(true);
    }
}
