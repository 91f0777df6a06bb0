// Headless stand-in of the Unity engine (Unity 4 API): input, time, application, logging, preferences.
// The host (the player or a test) presses keys, types text and sets the time step through Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        public static string inputString = "";
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKey(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        // Key names as Unity writes them ("escape", "a").
        public static bool GetKeyUp(string name) { return up.Contains(Key(name)); }
        static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }
        public static bool anyKeyDown { get { return down.Count > 0; } }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float fixedTime { get { return time; } }
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "garlenor");
        public static string streamingAssetsPath = Path.Combine(Path.GetTempPath(), "garlenor", "StreamingAssets");
        public static string dataPath = Path.Combine(Path.GetTempPath(), "garlenor", "Data");
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
        public static void Quit() { Engine.Quitting = true; Console.WriteLine("Quit"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    // Kept in a file under Application.persistentDataPath, one "key<TAB>value" a line.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Prefs()
        {
            if (prefs != null) return prefs;
            prefs = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0) prefs[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            return prefs;
        }
        internal static void Reload() { prefs = null; }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            string v;
            return Prefs().TryGetValue(key, out v) ? v : defaultValue;
        }
        public static void SetString(string key, string value)
        {
            Prefs()[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in prefs) lines.Add(kv.Key + "\t" + kv.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }

    public static class Resources
    {
        // A prefab comes from the scene table; any other asset is a blank placeholder. Untyped loads of
        // the game's sound folders (music/, Sound/) are audio clips, everything else a game object.
        public static Object Load(string path)
        {
            if (path.StartsWith("music/") || path.StartsWith("Sound/")) return new AudioClip { name = path };
            return Load(path, typeof(GameObject));
        }
        public static Object Load(string path, Type type)
        {
            if (type == typeof(GameObject)) return Engine.Prefab(path);
            Object o = (Object)Activator.CreateInstance(type);
            o.name = path.Substring(path.LastIndexOf('/') + 1);
            return o;
        }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static T[] LoadAll<T>(string path) where T : Object
        {
            int n = Engine.SheetCount(path);
            T[] all = new T[n];
            for (int i = 0; i < n; i++) { all[i] = (T)Load(path, typeof(T)); all[i].name += "_" + i; }
            return all;
        }
    }
}
