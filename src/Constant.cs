/*
 * Shared string keys and limits: PlayerPrefs keys, panel, tag and scene names, and the language
 * codes that ItemManager.LoadLanguage matches against the saved language.
 */
using UnityEngine;

public class Constant
{
    public const string InteractionTag = "Interaction";
    public const string First = "First";

    public const string OpenPanel = "OpenPanel";
    public const string StartPanel = "StartPanel";
    public const string ChoicePanel = "ChoicePanel";
    public const string StartGameScene = "StartGame";
    
    /// <summary>
    /// PlayerPrefs key for the chosen level. Level.OnClick writes it and GetTipPanel reads it,
    /// defaulting to 1.
    /// </summary>
    public const string currentLevel = "XLYCurrentLevel";
    /// <summary>
    /// The last level. Level.CloseLevel shows a question mark on a black cover for any level above this.
    /// </summary>
    public const int MaxLevel = 24;

    public const string Sound = "Sound";

    public const string Language = "Language";
    public const string ChineseS = "CN";
    public const string ChineseT = "CT";
    public const string English = "EN";
    public const string Japanese = "JP";
    public const string Korea = "KR";

    public const string Tutorial = "XLYTutorial";

    public const string StartAni = "StartAni";
}
