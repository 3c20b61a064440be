using UnityEngine;

public class AchievementContent : MonoBehaviour
{
    public AchevementIcon[] achevementIcons;
    public void ChanggeIcon()
    {
    foreach(var v in achevementIcons)
    {
        v.ChangeAchievement();
            if (v.GetAchevementId() > Singleton1<AchievementManager>.Instance._AchievementGrounp.achievementGrounps.Length)
            {
                v.gameObject.SetActive(false);
            }
            else if(!v.gameObject.activeSelf)
            {
                v.gameObject.SetActive(true);
            }
    }
    
    }
    
}
