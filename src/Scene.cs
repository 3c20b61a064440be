/*
 * Runs a level's opening sequence. On Start it clears UIGameManager's isGameStart flag and hides
 * the player. It then either slides the Player sprite to the PlayerTurn marker or, for level 22,
 * plays the timed Delety coroutine. Both paths end by swapping Player for PlayerTurn and setting
 * isGameStart back to true, which other scripts check before reacting. Scene objects are found by
 * exact name in the gameObjects array through GetObj, so every name used here must exist there.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Scene : MonoBehaviour
{
    public LevelType levelType;
    public GameObject bg;
    [SerializeField] private GameObject[] playerArray;
    public GameObject[] gameObjects;

    public int num;
    
    private void Start()
    {
        // Cleared first so input is ignored while the intro runs; only the tween callbacks below
        // set it true again.
        Singleton1<UIGameManager>.Instance.isGameStart = false;
        Singleton1<UIGameManager>.Instance.HidePlayer();
        // Level 1 gets no walk-in, and level 22 gets its own sequence. For example, level 5 calls
        // PlayerMove, while level 22 only starts Delety.
        if (Singleton1<UIGameManager>.Instance.currentLevel > 1 &&
            Singleton1<UIGameManager>.Instance.currentLevel != 22)
        {
            PlayerMove();
        }

        if (Singleton1<UIGameManager>.Instance.currentLevel == 22)
        {
            StartCoroutine(Delety());
        }
    }

    public void PlayerMove()
    {
        // Levels up to 21 slide along x to PlayerTurn's x, and later levels slide along y. Level
        // 22 never reaches here from Start, so in practice that means 23 onward. Each tween lasts
        // 1 second at linear speed.
        if (Singleton1<UIGameManager>.Instance.currentLevel <= 21)
        {
            OpenObj("Player");
            GetObj("Player").transform.DOMoveX(GetObj("PlayerTurn").transform.position.x, 1).SetEase(Ease.Linear)
                .OnComplete(() =>
                {
                    CloseObj("Player");
                    OpenObj("PlayerTurn");
                    Singleton1<UIGameManager>.Instance.isGameStart = true;
                });
        }
        else
        {
            OpenObj("Player");
            GetObj("Player").transform.DOMoveY(GetObj("PlayerTurn").transform.position.y, 1).SetEase(Ease.Linear)
                .OnComplete(() =>
                {
                    CloseObj("Player");
                    OpenObj("PlayerTurn");
                    Singleton1<UIGameManager>.Instance.isGameStart = true;
                });
        }

    }

    public GameObject GetBg()
    {
        return bg;
    }

    public void Close(GameObject gameObj)
    {
        gameObj.SetActive(false);
    }

    public void HidePlayer()
    {
        if (playerArray.Length == 0)
        {
            return;
        }

        foreach (var item in playerArray)
        {
            if (item != null)
            {
                if (item.activeSelf)
                {
                    item.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Linear search that skips null slots and returns the first match, or null if nothing matches.
    /// CloseObj and OpenObj call SetActive on this result directly, so they need a name that is
    /// present.
    /// </summary>
    public GameObject GetObj(string name)
    {
        foreach (var item in gameObjects)
        {
            if (item == null)
            {
                continue;
            }

            if (item.name == name)
            {
                return item;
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

    public void OpenObj(GameObject obj)
    {
        obj.SetActive(true);
    }

    /// <summary>
    /// Level 22 intro: SonLeft and SonRight alternate four times at 0.3 s each (1.2 s), then SonRun
    /// shows for 1 s. SonDown then slides to SonDownEnd while PlayerXia is shown, and finally
    /// Player tweens in full 2D to PlayerTurn.
    /// </summary>
    IEnumerator Delety()
    {
        OpenObj("SonLeft");
        yield return new WaitForSeconds(0.3f);
        CloseObj("SonLeft");
        OpenObj("SonRight");
        yield return new WaitForSeconds(0.3f);
        CloseObj("SonRight");
        OpenObj("SonLeft");
        yield return new WaitForSeconds(0.3f);
        CloseObj("SonLeft");
        OpenObj("SonRight");
        yield return new WaitForSeconds(0.3f);
        CloseObj("SonRight");
        OpenObj("SonRun");
        yield return new WaitForSeconds(1);
        CloseObj("SonRun");
        OpenObj("SonDown");
        OpenObj("PlayerXia");
        yield return new WaitForSeconds(1);
        GetObj("SonDown").transform.DOMove(GetObj("SonDownEnd").transform.position, 1).OnComplete(() =>
        {
            CloseObj("SonDown");
        });
        yield return new WaitForSeconds(1);
        OpenObj("SonTake");
        CloseObj("PlayerXia");
        OpenObj("Player");
        GetObj("Player").transform.DOMove(GetObj("PlayerTurn").transform.position, 1).OnComplete(() =>
        {
            CloseObj("Player");
            OpenObj("PlayerTurn");
            Singleton1<UIGameManager>.Instance.isGameStart = true;
        });
    }

    private void OnDestroy()
    {
        // Pauses the second music track only if it is still playing when this scene object is
        // destroyed.
        if (Singleton1<SoundManager>.Instance.bgm2.isPlaying)
        {
            Singleton1<SoundManager>.Instance.bgm2.Pause();
        }
    }
}
