using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene from an empty one and drives it through the engine's loop.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Clear();
    }

    protected static void Frames(int count, float deltaTime = 0.1f)
    {
        for (int frame = 0; frame < count; frame++)
            Engine.Step(deltaTime);
    }

    /// <summary>Steps until done holds, for at most a minute of game time.</summary>
    protected static void FramesUntil(Func<bool> done)
    {
        for (int frame = 0; frame < 600 && !done(); frame++)
            Engine.Step(0.1f);
    }

    /// <summary>An object with a box collider.</summary>
    protected static GameObject Body(string name, string tag, Vector3 position, bool isTrigger = false)
    {
        var body = new GameObject(name) { tag = tag };
        body.transform.position = position;
        body.AddComponent<Collider>().isTrigger = isTrigger;
        return body;
    }

    /// <summary>Sets a private [SerializeField] field, as Unity's Inspector does.</summary>
    protected static void Inspector(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }
}
