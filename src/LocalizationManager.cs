/*
 * Loads the interface strings for one language into a key-value dictionary when the singleton
 * wakes. GetLanguage picks a TextAsset from languageData, preferring the saved Language code and
 * otherwise using the system language. Init parses that asset, and GetValue serves lookups to
 * components such as LocalizationText.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalizationManager : Singleton<LocalizationManager>
{
    public LanguageData languageData;
    private TextAsset language;
    public Dictionary<string, string> dic = new Dictionary<string, string>();
    protected override void Awake()
    {
        base.Awake();
        Init();
       
    }
    public void GetLanguage()
    {
        // A saved code takes priority over the system language. The codes map to textAssets
        // indices CN 0, CT 1, EN 2, JP 3 and KR 4, and any other code assigns nothing.
        if(PlayerPrefs.HasKey("Language"))
        {
            string languageCode = PlayerPrefs.GetString("Language");
            switch (languageCode)
            {
                case "CN":
                    language = languageData.textAssets[0];
                    break;
                case "CT":
                    language = languageData.textAssets[1];
                    break;
                case "EN":
                    language = languageData.textAssets[2];
                    break;
                case "JP":
                    language = languageData.textAssets[3];
                    break;
                case "KR":
                    language = languageData.textAssets[4];
                    break;
            }
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                language = languageData.textAssets[0];
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                language = languageData.textAssets[1];
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                language = languageData.textAssets[3];
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                language = languageData.textAssets[4];
            }
            else
            {
                // Every system language not matched above, English included, gets index 2.
                language = languageData.textAssets[2];
            }
        }
        
    }
    public void Init()
    {
        GetLanguage();
        // Clearing first lets Init run again after the language changes without leaving old
        // entries behind.
        dic.Clear();
        string[] textLine = language.text.Split('\n');
        foreach (string line in textLine)
        {
            if (!string.IsNullOrEmpty(line))
            {
                // Only the text before the first '=' and the text between the first and second '='
                // are kept. "Title=Start" gives key Title with value Start, and "A=b=c" stores b.
                // Lines without '=' are skipped, and a repeated key makes Add throw.
                string[] parts = line.Split('=');
                if (parts.Length > 1)
                {
                    dic.Add(parts[0], parts[1]);
                }
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown key instead of throwing.
    /// </summary>
    public string GetValue(string key)
    {
        if (!dic.ContainsKey(key))
        {
            return null;
        }
        else
        {
            string value = null;
            dic.TryGetValue(key, out value);
            return value;
        }
    }
}
