/*
 * Base of every test: an empty world at the start, and no script exception left at the end.
 */
using System;
using UnityEngine;
using UnityStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class WorldTest : IDisposable
{
    protected WorldTest()
    {
        World.Reset();
    }

    public virtual void Dispose()
    {
        Assert.Empty(World.Errors);
    }

    /// <summary>Builds the Init root as the start does and lets it open StartGame.</summary>
    protected static GameObject Boot()
    {
        GameObject root = InitScene.Build();
        World.Frame();
        return root;
    }

    /// <summary>A scene object with an Image, under the given parent.</summary>
    protected static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.AddComponent<UnityEngine.UI.Image>();
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }
}
