using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene with time scale 1; the engine's state is static.
public abstract class SceneTest
{
    protected readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Host.Reset();
        Console.SetOut(output);
    }

    protected static GameObject Make(string name, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    protected static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    // Runs frames of a quarter second, the first of them starting the scene.
    protected static void Run(float seconds)
    {
        for (int i = 0; i < seconds * 4; i++)
            Host.Frame(0.25f);
    }
}
