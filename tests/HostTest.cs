// Each test plays the host's scenes from a fresh save file, one test at a time: the engine is static.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class HostTest : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    readonly StringWriter output = new StringWriter();

    protected HostTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Environment.SetEnvironmentVariable("LORROFEN_SWITCHES", null);
        typeof(PlayerData).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Console.SetOut(output);
        Host.Start(0);
    }

    public void Dispose() => File.Delete(prefs);

    protected string Output => output.ToString();

    protected int Count(string text) => Output.Split(text).Length - 1;

    // Saves these preferences, then starts the game at the scene and runs its first frame.
    protected static void Start(int scene, params (string key, int value)[] saved)
    {
        foreach ((string key, int value) in saved)
        {
            PlayerPrefs.SetInt(key, value);
        }
        PlayerPrefs.Save();
        Host.Start(scene);
        Engine.Frame();
    }

    protected static void Run(params string[] commands) => Array.ForEach(commands, Host.Run);

    protected static void Switches(string on) => Environment.SetEnvironmentVariable("LORROFEN_SWITCHES", on);

    protected static GameObject Find(string path) => GameObject.Find(path);

    protected static string TextOf(string path) => Find(path).GetComponent<Text>().text;

    protected static Vector3 At(string path) => Find(path).transform.position;
}
