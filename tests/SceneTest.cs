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

    protected static GameObject Tagged(string tag, bool active = true)
    {
        GameObject o = Make(tag, active);
        o.tag = tag;
        return o;
    }

    // The physics messages the engine sends when a body tagged so hits or enters the target.
    protected static void Hit(Component target, string tag)
    {
        target.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged(tag)));
    }

    protected static void Enter(Component target, string tag)
    {
        target.gameObject.SendMessage("OnTriggerEnter", Tagged(tag).AddComponent<Collider>());
    }

    // Runs frames of a quarter second, the first of them starting the scene.
    protected static void Run(float seconds)
    {
        for (int i = 0; i < seconds * 4; i++)
            Host.Frame(0.25f);
    }
}
