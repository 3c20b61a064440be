/*
 * Refreshes every level button on a page after the page multiple changes, and hides buttons whose
 * computed level is above 24.
 */
using UnityEngine;


public class Content : MonoBehaviour
{
    public Level[] levels;

    public void ChangeLevel()
    {
        foreach (var item in levels)
        {
            item.ChangeLevel();
            if (item.GetLevel() > Constant.MaxLevel)
            {
                item.gameObject.SetActive(false);
            }
            // Shows a button again when it drops back to Constant.MaxLevel or below on a page turn.
            if(item.GetLevel()<=Constant.MaxLevel&&!item.gameObject.activeSelf)
            {
                item.gameObject.SetActive(true);
            }
        }

    }
}
