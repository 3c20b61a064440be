/*
 * Makes every launch go through the Init scene, even when another scene is opened first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Helper
{
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    static void LoadScene()
    {
        if(SceneManager.GetActiveScene().name!="Init")
        SceneManager.LoadScene("Init");
    }
}
