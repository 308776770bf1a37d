using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene at time 0 with nothing saved, as a fresh install would.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        EngineLoop.Reset();
        PlayerPrefs.DeleteAll();
        HDK_PauseManager.GamePaused = false;
        paper.paperCount = 0;
    }

    /// <summary>
    /// An object holding T, whose fields are set as a scene file would before it wakes.
    /// </summary>
    protected static T Make<T>(params (string field, object value)[] fields) where T : Component, new()
    {
        GameObject gameObject = new GameObject(typeof(T).Name);
        gameObject.SetActive(false);
        T component = gameObject.AddComponent<T>();
        foreach ((string field, object value) in fields)
            component.Set(field, value);
        gameObject.SetActive(true);
        return component;
    }

    /// <summary>
    /// What the action writes to the log.
    /// </summary>
    protected static string Logged(System.Action action)
    {
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return log.ToString();
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.001f, "expected " + expected + ", got " + actual);
    }
}
