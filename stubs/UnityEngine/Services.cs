// Stand-in for the Unity engine: time, input, saved settings, the application, screen, camera and log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>One frame is one fixed step of 0.02 s, Unity's default.</summary>
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public enum KeyCode { B, F, G, P, S, W, UpArrow, DownArrow }

    /// <summary>The host presses and releases keys; a press or release is seen for one frame.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        public static void Press(KeyCode key)
        {
            held.Add(key);
            down.Add(key);
        }

        public static void Release(KeyCode key)
        {
            held.Remove(key);
            up.Add(key);
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }
    }

    /// <summary>Kept in memory for one run of the host, unless it loads and saves them to a file.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();

        /// <summary>Reads a file of saved settings, one "type key value" a line, tab-separated.</summary>
        public static void Load(string file)
        {
            foreach (var line in File.ReadAllLines(file).Select(l => l.Split('\t', 3)))
            {
                prefs[line[1]] = Convert.ChangeType(line[2], Type.GetType("System." + line[0]), CultureInfo.InvariantCulture);
            }
        }

        public static void Save(string file) =>
            File.WriteAllLines(file, prefs.Select(p => p.Value.GetType().Name + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
    }

    public enum SystemLanguage { Catalan, Chinese, English, French, German, Italian, Japanese, Portuguese, Russian, Spanish }

    /// <summary>The player settings are set by the host; OpenURL and Quit are left for it to act on.</summary>
    public static class Application
    {
        public static string productName = "2D Flight Simulator";
        public static string version = "1.0";
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static string openedURL;
        public static bool quitting;

        public static void OpenURL(string url) => openedURL = url;
        public static void Quit() => quitting = true;
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;
        public static Camera main = new Camera();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}
