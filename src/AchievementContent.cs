/*
 * Refreshes each slot of one page for the manager's current page. Slots whose id passes the last
 * achievement are hidden, and they are shown again when a page brings them back into range.
 */
using UnityEngine;

public class AchievementContent : MonoBehaviour
{
    public AchevementIcon[] achevementIcons;
    public void ChanggeIcon()
    {
    foreach(var icon in achevementIcons)
    {
        // This runs first so that startId is parsed before GetAchevementId uses it.
        icon.ChangeAchievement();
            if (icon.GetAchevementId() > Singleton1<AchievementManager>.Instance._AchievementGrounp.achievementGrounps.Length)
            {
                icon.gameObject.SetActive(false);
            }
            else if(!icon.gameObject.activeSelf)
            {
                icon.gameObject.SetActive(true);
            }
    }
    
    }
    
}
