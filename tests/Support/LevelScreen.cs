/*
 * The level screen (EscapeClass) as its scene would hold it: the canvas with UIGameManager, one
 * panel per level with its Scene, the item pack with six slots, the tip, outcome and loading
 * panels. Open boots the managers, loads the scene for a level and waits for the walk-in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStub;

public class LevelScreen
{
    public UIGameManager ui;
    public Scene scene;
    public ItemPack pack;
    public GameObject canvas, panel;
    /// <summary>
    /// Scene objects by name. Build clears it, and Obj fills it and rewrites Scene.gameObjects from
    /// it, so each name maps to one object per screen.
    /// </summary>
    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    /// <summary>Opens a level screen with its managers; levels 2-21 and 23-24 return once the walk-in
    /// has ended and input is unlocked.</summary>
    public static LevelScreen Open(int level, bool walkIn = true)
    {
        // The managers are built only when GameManager.Instance is null, so later Open calls reuse
        // them. A frame follows so they start before the level loads.
        if (GameManager.Instance == null)
        {
            InitScene.Build();
            World.Frame();
        }
        // The level reaches Build through PlayerPrefs: the registered builder reads
        // XLYCurrentLevel back when EscapeClass loads.
        PlayerPrefs.SetInt("XLYCurrentLevel", level);
        PlayerPrefs.SetInt("First", 1);
        PlayerPrefs.SetInt("XLYTutorial", 1);
        var screen = new LevelScreen();
        // The closure captures this screen, so loading EscapeClass fills the very object Open
        // returns.
        World.RegisterScene("EscapeClass", () => screen.Build(PlayerPrefs.GetInt("XLYCurrentLevel")));
        SceneManager.LoadScene("EscapeClass");
        World.Frame();
        // The 2.2-second wait covers the walk-in. Pass walkIn false to inspect the screen before
        // it ends.
        if (walkIn) World.Seconds(2.2f);
        return screen;
    }

    /// <summary>
    /// The canvas stays inactive while every component is added and wired, and it is activated only
    /// on the last line, so nothing starts half-built.
    /// </summary>
    void Build(int level)
    {
        objects.Clear();
        canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        ui = canvas.AddComponent<UIGameManager>();
        canvas.AddComponent<Example>();
        // There are 26 panels, indices 0 to 25. Panels 0 and 25 are Cut and the rest Normal. A
        // level outside 0 to 25 throws IndexOutOfRangeException on the panel lookup.
        ui.gamePanelArray = new GameObject[26];
        for (int i = 0; i < 26; i++)
        {
            ui.gamePanelArray[i] = Child(canvas, "Level" + i, false);
            ui.gamePanelArray[i].AddComponent<Scene>().levelType = i == 0 || i == 25 ? LevelType.Cut : LevelType.Normal;
        }
        panel = ui.gamePanelArray[level];
        scene = panel.GetComponent<Scene>();
        scene.bg = Child(panel, "Bg", true);
        // Player and PlayerTurn exist on every level, with PlayerTurn at x 300. Level 22 also gets
        // the Son objects and PlayerXia.
        Obj("Player");
        Obj("PlayerTurn").transform.position = new Vector3(300, 0, 0);
        if (level == 22)
            foreach (string name in new[] { "SonLeft", "SonRight", "SonRun", "SonDown", "SonDownEnd", "SonTake", "PlayerXia" })
                Obj(name);
        ui.imagePosition = new[] { Vector3.zero, new Vector3(-1080, 0, 0) };
        ui.title = Child(canvas, "Title", true);
        ui.levelText = Child(canvas, "LevelText", true).AddComponent<Text>();
        ui.text = Child(canvas, "ShareText", true).AddComponent<Text>();
        ui.text.text = "Escape with me";
        ui.leftBtn = Child(canvas, "LeftBtn", false);
        ui.rightBtn = Child(canvas, "RightBtn", false);
        ui.loadPanel = Child(canvas, "LoadPanel", true);
        ui.loadPanel.AddComponent<LoadingPanel>();
        ui.tipPanel = Child(canvas, "TipPanel", false);
        var tip = ui.tipPanel.AddComponent<TipPanel>();
        tip.itemImage = Child(ui.tipPanel, "ItemImage", true).AddComponent<Image>();
        ui.SuccessPanel = Panel("Success");
        ui.FailedPanel = Panel("Failed");
        ui.gameCompleteImage = Child(ui.SuccessPanel, "Image", true).AddComponent<Image>();
        ui.gameOverImage = Child(ui.FailedPanel, "Image", true).AddComponent<Image>();
        ui.successIsNew = Child(ui.SuccessPanel, "New", false);
        ui.failedIsNew = Child(ui.FailedPanel, "New", false);
        ui.successLittleAchievement = Child(ui.SuccessPanel, "Little", false);
        ui.failLittleAchievement = Child(ui.FailedPanel, "Little", false);
        ui.successLittleAchievementImage = ui.successLittleAchievement.AddComponent<Image>();
        ui.failLittleAchievementImage = ui.failLittleAchievement.AddComponent<Image>();
        ui.over = Child(canvas, "Over", false);
        ui.TutorialPanel = Child(canvas, "TutorialPanel", false);
        ui.getTipPanel = Child(canvas, "GetTipPanel", false);
        ui.ItemPack = Child(canvas, "ItemPack", true);
        pack = ui.ItemPack.AddComponent<ItemPack>();
        pack.tip = Child(ui.ItemPack, "Full", false);
        // Six slots, each with an inactive Icon image, make up the pack that Give fills and Use
        // searches.
        for (int i = 0; i < 6; i++)
        {
            GameObject slot = Child(ui.ItemPack, "Grid" + i, true);
            slot.AddComponent<ItemGrid>().icon = Child(slot, "Icon", false).AddComponent<Image>();
        }
        canvas.SetActive(true);
    }

    /// <summary>
    /// An inactive canvas child with an Image. It serves as the Success and Failed panels, whose
    /// active state Won and Lost read.
    /// </summary>
    GameObject Panel(string name)
    {
        GameObject go = Child(canvas, name, false);
        go.AddComponent<Image>();
        return go;
    }

    /// <summary>
    /// SetParent with worldPositionStays false keeps the new object's local transform as created
    /// instead of preserving its world position.
    /// </summary>
    static GameObject Child(GameObject parent, string name, bool active)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>The scene object of that name, made (with an Image) and listed in Scene.gameObjects if new.</summary>
    public GameObject Obj(string name)
    {
        // A new name becomes an active child of the level panel with an Image, and
        // Scene.gameObjects is replaced by a fresh array of all cached objects. An existing name
        // is returned unchanged, active or not.
        if (!objects.TryGetValue(name, out GameObject go))
        {
            go = Child(panel, name, true);
            go.AddComponent<Image>();
            objects[name] = go;
            scene.gameObjects = objects.Values.ToArray();
        }
        return go;
    }

    /// <summary>
    /// The indexer, Add, Hide and Active all go through Obj, so naming an unknown object creates it
    /// active first. Hide then switches it off.
    /// </summary>
    public GameObject this[string name] => Obj(name);

    public T Add<T>(string name) where T : Component => Obj(name).AddComponent<T>();

    public void Hide(params string[] names)
    {
        foreach (string name in names) Obj(name).SetActive(false);
    }

    /// <summary>
    /// activeSelf reads the object's own flag and ignores whether its parents are active.
    /// </summary>
    public bool Active(string name) => Obj(name).activeSelf;

    /// <summary>
    /// Gives sprites named sprite0, sprite1 and so on; for example, Sprites(3) gives three.
    /// </summary>
    public static Sprite[] Sprites(int count) =>
        Enumerable.Range(0, count).Select(i => new Sprite("sprite" + i)).ToArray();

    /// <summary>A prop as the scene holds one: an object with a Prop, id and sprite.</summary>
    public static Prop MakeProp(int id, string name = null)
    {
        // The object starts inactive. Its default name is Prop plus the id, for example Prop20140.
        var go = new GameObject(name ?? "Prop" + id);
        go.SetActive(false);
        var prop = go.AddComponent<Prop>();
        prop.id = id;
        prop.itemSprite = new Sprite("item" + id);
        return prop;
    }

    /// <summary>Puts an item into the pack through ItemPack.PutIn and closes the tip.</summary>
    public void Give(int id, string name = null)
    {
        // Each Give makes a new prop object, so giving an id twice puts two separate props in the
        // pack. The tip panel is switched off after each put.
        pack.PutIn(MakeProp(id, name));
        ui.tipPanel.SetActive(false);
    }

    public int Count(int id) => pack.HaveItemNum(id);

    /// <summary>"Used item N": press the slot holding it, enter the target, release.</summary>
    public void Use(int id, Action enter)
    {
        // First throws InvalidOperationException when no filled slot holds the id, so the item
        // must be given first. With duplicates, the first matching slot in itemGrids order is
        // used.
        ItemGrid grid = pack.itemGrids.First(g => !g.isEmpty && g.GetItem().id == id);
        // The order is press, then enter, then release, so the target's enter handler runs while
        // the slot is still held.
        World.Down(grid.gameObject);
        enter();
        World.Up(grid.gameObject);
    }

    /// <summary>
    /// Overload for targets that react to pointer entry on a GameObject.
    /// </summary>
    public void Use(int id, GameObject target) => Use(id, () => World.Enter(target));

    /// <summary>
    /// Both flags read only the panels' own active state and stay false until one panel is shown.
    /// </summary>
    public bool Won => ui.SuccessPanel.activeSelf;
    public bool Lost => ui.FailedPanel.activeSelf;
}
