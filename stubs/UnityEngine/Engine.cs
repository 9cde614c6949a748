// Stand-in for Unity's engine services (Resources, PlayerPrefs, Application, Debug, the script
// attributes, Vector2): not the real engine. PlayerPrefs keeps its keys in the file
// "playerprefs.txt" in the current folder, so they are kept across runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// Loads the TextAsset of Resources/path.txt beside the program; null when there is none.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) as T : null;
        }
    }

    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static string GetString(string key) => Prefs.TryGetValue(key, out string value) ? value : "";

        public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;

        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            File.WriteAllLines(file, Prefs.Select(p => p.Key + "\t" + p.Value));
        }

        public static void SetInt(string key, int value) => SetString(key, value.ToString());

        public static void DeleteAll()
        {
            Prefs.Clear();
            File.Delete(file);
        }
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        /// <summary>
        /// Always Android: the stand-in runs the game as the phone does.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static string loadedLevelName { get; private set; } = "";

        /// <summary>
        /// Ends the previous scene's objects and names the new scene.
        /// </summary>
        public static void LoadLevel(string name)
        {
            GameObject.scene.ToList().ForEach(g => Object.Destroy(g));
            loadedLevelName = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
