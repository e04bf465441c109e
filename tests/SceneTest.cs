/*
 * Base class that resets StaticData and player prefs, registers scenes and captures console output
 * in Screen for each test, and wraps scene loading, frame stepping, lookups and pointer input in
 * short helpers.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the game's scenes as example/ joins them: a fresh StaticData and prefs, and the stand-in's
/// screen read back.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter Screen = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance per test, so this reset runs before every test.
    /// </summary>
    protected SceneTest()
    {
        Scenes.Register();
        Console.SetOut(Screen);
        PlayerPrefs.DeleteAll();
        StaticData.Charaters = new bool[5];
        StaticData.BulletsCount = 0;
        StaticData.SelectedWeaponId = 0;
    }

    protected static void Load(int scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame(0.1f);
    }

    protected static void Wait(float seconds)
    {
        // The inclusive bound adds one frame: 1.5 seconds gives 16 frames of 0.1.
        for (var i = 0; i <= seconds * 10; i++)
        {
            Engine.Frame(0.1f);
        }
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static void Send(string name, string method, object value = null)
    {
        GameObject.Find(name).SendMessage(method, value);
    }

    protected static void Drag(string name, float dx)
    {
        var o = GameObject.Find(name);
        Engine.Press(o);
        Engine.Drag(o, dx);
        Engine.Release(o);
        Engine.Frame(0.1f);
    }

    protected static void Click(string name)
    {
        // A click is a press and release with no movement.
        Drag(name, 0);
    }
}
