/*
 * Holds an old and a new achievement group, and Start iterates over the old group's
 * achievementGrounps array.
 */
using ByteDance.Union;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using DG.Tweening;
public class Test : MonoBehaviour
{
    public AchievementGrounp achievementOld;
    public AchievementGrounp achievementNew;
    void Start()
    {
        for (int i = 0; i < achievementOld.achievementGrounps.Length; i++)
        {
        }
    }

    void Update()
    {

    }
}
