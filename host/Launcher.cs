/*
 * Does the Unity player's part at launch: makes the first scene active, runs the game's
 * [RuntimeInitializeOnLoadMethod] methods around its load as the engine would, and builds it.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStub;

public static class Launcher
{
    public static void Launch(string firstScene)
    {
        InitScene.Register();
        World.OpenScene(firstScene, () => RunInitializeMethods(RuntimeInitializeLoadType.BeforeSceneLoad));
        RunInitializeMethods(RuntimeInitializeLoadType.AfterSceneLoad);
    }

    static void RunInitializeMethods(RuntimeInitializeLoadType when)
    {
        var methods = typeof(GameManager).Assembly.GetTypes()
            .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(m => m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()?.loadType == when);
        foreach (MethodInfo method in methods)
            World.Run(() => method.Invoke(null, null));
    }
}
