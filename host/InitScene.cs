/*
 * Builds the "Init" scene's root object, as the scene file would hold it: the managers in the
 * order their Awake calls need, with the data assets loaded from Data/ (JSON of each group's public
 * fields and the language files) and blank placeholders for sprites and sound clips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using admob;
using UnityEngine;
using UnityEngine.UI;
using UnityStub;

/// <summary>
/// Builds the Init scene's root object and registers a factory for it with World. The root is built
/// with five language groups taken from Data/ and with named placeholder sprites and sound clips.
/// </summary>
public static class InitScene
{
    /// <summary>The language groups, in the order the managers index them.</summary>
    public static readonly string[] Languages = { "CN", "CT", "EN", "JP", "KR" };

    public static void Register()
    {
        // World gets a factory instead of a built object, so Build runs when World calls the
        // lambda and not at registration.
        World.RegisterScene("Init", () => Build());
    }

    public static GameObject Build()
    {
        var root = new GameObject("Init");
        // The root stays inactive until every field below is set, because in Unity an added
        // component first runs Awake only when its object becomes active.
        root.SetActive(false);

        var game = root.AddComponent<GameManager>();
        game.tipDataAll = ScriptableObject.CreateInstance<TipDataAll>();
        game.tipDataAll.tipDataAll = Load<TipDataGrounp>("Tips");
        game._levelIconGrounp = ScriptableObject.CreateInstance<LevelIconGrounp>();
        // Icons are named level1 to level24, so list index i holds the icon for level i+1.
        for (int level = 1; level <= 24; level++)
            game._levelIconGrounp.levelIconGrounp.Add(new Sprite("level" + level));
        game.quan = World.Prefab("Quan");
        // With raycastTarget off, pointer events pass through the ring's Image to whatever lies
        // under it.
        game.quan.AddComponent<Image>().raycastTarget = false;
        game.quan.AddComponent<ClickQuan>();

        var sound = root.AddComponent<SoundManager>();
        sound.bgm = root.AddComponent<AudioSource>();
        sound.bgm2 = root.AddComponent<AudioSource>();
        sound.effect = root.AddComponent<AudioSource>();
        var register = root.AddComponent<SoundRegister>();
        // Each SoundType value gets one entry whose clip is named after it, so playButton gets a
        // clip named "playButton".
        foreach (SoundType type in Enum.GetValues(typeof(SoundType)))
            register.soundList.Add(new SoundData { soundType = type, audioClip = new AudioClip(type.ToString()) });

        var achievements = root.AddComponent<AchievementManager>();
        achievements.achievement = ScriptableObject.CreateInstance<AchievementAll>();
        achievements.achievement.achievement = Load<AchievementGrounp>("Achievements");
        // Sprites are added after the JSON load, one per achievement, named after its
        // achievementName.
        foreach (AchievementGrounp group in achievements.achievement.achievement)
            foreach (AchievementData data in group.achievementGrounps)
                data.sprite = new Sprite(data.achievementName);

        var items = root.AddComponent<ItemManager>();
        items.itemDataAll = ScriptableObject.CreateInstance<ItemDataAll>();
        items.itemDataAll.itemDataAll = Load<ItemGrounp>("Items");
        // Item sprites are named from the id, so an item with id 7 gets "Item7".
        foreach (ItemGrounp group in items.itemDataAll.itemDataAll)
            foreach (ItemData data in group.itemGrounp)
                data.sprite = new Sprite("Item" + data.id);

        var localization = root.AddComponent<LocalizationManager>();
        localization.languageData = ScriptableObject.CreateInstance<LanguageData>();
        localization.languageData.textAssets = new List<TextAsset>();
        // Each language file is read raw into a TextAsset in Languages order, so index 2 holds the
        // EN text.
        foreach (string language in Languages)
            localization.languageData.textAssets.Add(new TextAsset(File.ReadAllText(DataPath(language, "Language.txt"))));

        root.AddComponent<AdmobInterface>();
        var ads = root.AddComponent<Ads>();
        // Both panels are inactive children, so activating the root leaves them hidden.
        ads.waitPanel = Child(root, "WaitPanel");
        ads.textPanel = Child(root, "TextPanel");
        root.AddComponent<Example>();
        root.AddComponent<NativeShare>();

        root.SetActive(true);
        return root;
    }

    /// <summary>
    /// Makes one asset per language in Languages order, named file plus code, so Tips gives TipsCN
    /// through TipsKR. A missing Data file makes File.ReadAllText throw, which stops Build.
    /// </summary>
    static List<T> Load<T>(string file) where T : ScriptableObject
    {
        var groups = new List<T>();
        foreach (string language in Languages)
        {
            T group = ScriptableObject.CreateInstance<T>();
            group.name = file + language;
            // FromJsonOverwrite fills the new instance in place, so any field the JSON leaves out
            // keeps its default.
            JsonUtility.FromJsonOverwrite(File.ReadAllText(DataPath(language, file + ".json")), group);
            groups.Add(group);
        }
        return groups;
    }

    static string DataPath(string language, string file)
    {
        // Data sits beside the running program, so Tips for EN resolves to
        // BaseDirectory/Data/EN/Tips.json.
        return Path.Combine(AppContext.BaseDirectory, "Data", language, file);
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        // Passing false keeps the child's local transform as created, which puts it at the
        // parent's origin.
        child.transform.SetParent(parent.transform, false);
        child.SetActive(false);
        return child;
    }
}
