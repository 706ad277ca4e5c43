// Stand-in for the Unity engine (not rebuilt): time, input, the application, saved preferences and assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        // The frame's seconds × timeScale.
        public static float deltaTime { get; internal set; }

        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keyDown == key;

        public static bool GetKeyUp(KeyCode key) => Engine.keyUp == key;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static bool isPlaying => true;

        public static string version => typeof(Application).Assembly.GetName().Version.ToString(3);

        // At the end of the current frame.
        public static void LoadLevel(int index) => Engine.pendingLevel = index;

        public static void Quit()
        {
            PlayerPrefs.Save();
            Engine.HasQuit = true;
        }

        public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
    }

    // Kept in a text file, PLAYERPREFS_FILE or PlayerPrefs.txt, one "type<TAB>key<TAB>value" a line.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> loaded;

        static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (loaded == null)
                {
                    loaded = new Dictionary<string, object>();
                    foreach (string[] cells in File.Exists(Path) ? File.ReadLines(Path).Select(l => l.Split('\t', 3)) : new string[0][])
                    {
                        loaded[cells[1]] = cells[0] == "i" ? int.Parse(cells[2]) : cells[2];
                    }
                }
                return loaded;
            }
        }

        internal static void Reload() => loaded = null;

        public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

        public static void SetInt(string key, int value) => Prefs[key] = value;

        public static string GetString(string key) => Prefs.TryGetValue(key, out object v) && v is string s ? s : "";

        public static void SetString(string key, string value) => Prefs[key] = value;

        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static void DeleteAll() => Prefs.Clear();

        public static void Save() => File.WriteAllLines(Path, Prefs.Select(p => (p.Value is int ? "i\t" : "s\t") + p.Key + "\t" + p.Value));
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        // The file under the program's Resources/ folder whose name, less any extension, is name.
        public static T Load<T>(string name) where T : Object
        {
            string folder = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
            string file = Directory.GetFiles(folder).FirstOrDefault(f => System.IO.Path.GetFileNameWithoutExtension(f) == name);
            return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = name } as T;
        }
    }
}
