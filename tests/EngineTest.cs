/*
 * The base for all tests. Each constructor resets the static recorders, prefs and settings that
 * outlive a test. Helpers step frames, make components, set private fields and capture console
 * output. Parallel runs are off because these statics are shared.
 */
using System;
using System.IO;
using System.Reflection;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in a new, empty scene on a desktop device in English with no saved profile.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        EngineLoop.EndScene();
        PlayerPrefs.DeleteAll();
        Application.systemLanguage = SystemLanguage.English;
        Application.platform = RuntimePlatform.LinuxPlayer;
        Application.openedURL = null;
        Analytics.events.Clear();
        FB.appEvents.Clear();
        CluifyManager.initialized = false;
    }

    protected static void Steps(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.Step();
        }
    }

    protected static T Make<T>() where T : Component
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>Wires a [SerializeField] as the prefab would.</summary>
    protected static void Wire(object target, string field, object value)
    {
        // Only non-public instance fields are found here. A wrong name gets null from GetField,
        // and SetValue then throws.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    protected static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        // finally restores the console even when the action throws, so later tests still log
        // normally.
        try { action(); } finally { Console.SetOut(console); }
        return log.ToString();
    }
}

/// <summary>
/// Counts the back actions it receives, so tests can see which registered object got Escape.
/// </summary>
public class BackCounter : MonoBehaviour, IBackAction
{
    public int count;

    public void OnBackAction() { count++; }
}
