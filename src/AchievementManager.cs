/*
 * Holds the achievement list for the chosen language and tracks which achievements are unlocked.
 * An achievement counts as unlocked when its name exists as a PlayerPrefs key. Awake picks the
 * language group, sets page 1 and the page count for nine slots per page, then builds the unlocked
 * list. UpdateDta rebuilds that list, and every ContainsAchievement lookup calls it again. The
 * getters take 1-based ids.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class AchievementManager : Singleton1<AchievementManager>
{
    /// <summary>
    /// LoadLanguage uses the language groups by index: 0 CN, 1 CT, 2 EN, 3 JP, 4 KR.
    /// </summary>
    public AchievementAll achievement;
    [HideInInspector] public AchievementGrounp _AchievementGrounp;
    [HideInInspector] 
    public List<string> haveAhieventment = new List<string>();
    
    
    public int currentPage;
    public int maxPage;

    public int achievementNum;
    public int achievementNumAll;
            
    protected override void Awake()
    {
        base.Awake();
        Init();
    }
    
    public void Init()
    {
        LoadLanguage();
        currentPage = 1;
        // This is the ceiling of count / 9: 9 achievements give 1 page and 10 give 2. An empty
        // list gives (-1) / 9 + 1 = 1, because integer division truncates toward zero.
        maxPage = (_AchievementGrounp.achievementGrounps.Length - 1) / 9 + 1;
        achievementNumAll = _AchievementGrounp.achievementGrounps.Length;
        UpdateDta();
    }

    public void UpdateDta()
    {
        haveAhieventment.Clear();
        achievementNum = 0;
        foreach (var v in _AchievementGrounp.achievementGrounps)
        {
            // Only the existence of the key matters; the stored value is never read.
            if (PlayerPrefs.HasKey(v.achievementName))
            {
                haveAhieventment.Add(v.achievementName);
                achievementNum++;
            }
        }
    }

    public void LoadLanguage()
    {
        // A saved code takes priority. An unrecognized saved code leaves _AchievementGrounp as it
        // was.
        if(PlayerPrefs.HasKey("Language"))
        {
        string language = PlayerPrefs.GetString("Language");
        switch(language)
        {
        case "CN":
        _AchievementGrounp = achievement.achievement[0];
        break;
        case "CT":
        _AchievementGrounp = achievement.achievement[1];
        break;
        case "EN":
        _AchievementGrounp = achievement.achievement[2];
        break;
        case "JP":
        _AchievementGrounp = achievement.achievement[3];
        break;
        case "KR":
        _AchievementGrounp = achievement.achievement[4];
        break;
        }
        }
        else
        {
        // With no saved code, the system language chooses, and the choice is saved so later runs
        // take the branch above. Anything that isn't Chinese, Japanese or Korean falls back to EN.
        if( Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
        {
_AchievementGrounp = achievement.achievement[0];
        PlayerPrefs.SetString("Language", "CN");
        }
        else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
        _AchievementGrounp = achievement.achievement[1];
        PlayerPrefs.SetString("Language", "CT");
        }
        else if (Application.systemLanguage == SystemLanguage.Japanese)
        {
        _AchievementGrounp = achievement.achievement[3];
        PlayerPrefs.SetString("Language", "JP");
        }
        else if (Application.systemLanguage == SystemLanguage.Korean)
        {
        _AchievementGrounp = achievement.achievement[4];
        PlayerPrefs.SetString("Language", "KR");
        }
        else
        {
        _AchievementGrounp = achievement.achievement[2];
        PlayerPrefs.SetString("Language", "EN");
        }
        }
    }
    
    public bool ContainsAchievement(string name)
    {
        // The list is rebuilt from PlayerPrefs before searching, so achievements unlocked since
        // the last check are found.
        UpdateDta();
        foreach (var t in haveAhieventment)
            if (t == name)
            {
                print(name);
                return true;
            }

        return false;
    }


    public Sprite GetSpAchievement(int id) {
        // The sprite comes from group 0 whatever the language is. Ids are 1-based, so id 1 reads
        // element 0.
        return achievement.achievement[0].achievementGrounps[id - 1].sprite;
    }
    public string GetAchievementName(int id) { 
        return _AchievementGrounp.achievementGrounps[id - 1].achievementName;
    }

}
