/*
 * A one-second splash: it waits, asks UIGameManager to load the level, then hides itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadingPanel : MonoBehaviour
{
    public GameObject[] gameObjects;
    private void Start()
    {
        StartCoroutine(Loading());
    }

    IEnumerator Loading()
    {
        yield return new WaitForSeconds(1);

        Singleton<UIGameManager>.Instance.LoadLevel();

        gameObject.SetActive(false);
    }
}
