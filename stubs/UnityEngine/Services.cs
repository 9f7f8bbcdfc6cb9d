// Stand-in for Unity: Time, Debug, WaitForSeconds, PlayerPrefs (in memory), Resources and Application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Write(message); }
        public static void LogError(object message) { Write(message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }

        static void Write(object message)
        {
            Engine.Logged.Add(Convert.ToString(message));
            Console.WriteLine(message);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory only and lost when the process ends, where Unity writes
        /// PlayerPrefs to disk.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }

        static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        }
    }

    public static class Resources
    {
        // Prefabs are not written: a blank placeholder named after the last part of the path, outside the scene.
        public static Object Load(string path, Type systemTypeInstance)
        {
            return new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
        }

        public static void UnloadUnusedAssets() { }
    }

    public static class Application
    {
        public static int targetFrameRate;
        /// <summary>
        /// The scene is emptied at once and nothing from the named level is loaded, unlike Unity,
        /// which replaces the scene with that level.
        /// </summary>
        public static void LoadLevel(string name) { Debug.Log("LoadLevel " + name); Engine.EmptyScene(); }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        public static void ExternalEval(string script) { Debug.Log("ExternalEval " + script); }
    }
}
