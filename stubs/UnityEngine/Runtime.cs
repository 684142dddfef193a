// Stand-in for the Unity engine, not Unity's code: Application, PlayerPrefs (kept in a file in
// persistentDataPath), JsonUtility (handed on to System.Text.Json), Resources (blank placeholder
// prefabs: the art is not here), Debug (to Player.log beside the prefs, new each run), Social (a local sign-in
// and a record of what was reported, not a games service) and the attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
        LinuxPlayer
    }

    public static class Application
    {
        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "game");

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        public static bool isEditor { get; set; }

        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>At the end of the frame the scene's objects go and the host builds the named scene.</summary>
        public static void LoadLevel(string name) => Host.pendingLevel = name;
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values = new Dictionary<string, object>();
        private static string loadedFrom;

        private static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        private static Dictionary<string, object> Values
        {
            get
            {
                if (loadedFrom != File)
                {
                    loadedFrom = File;
                    values = new Dictionary<string, object>();
                    if (System.IO.File.Exists(File))
                        foreach (string[] line in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')))
                            values[line[1]] = line[0] == "i" ? int.Parse(line[2], CultureInfo.InvariantCulture)
                                : line[0] == "f" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
                }
                return values;
            }
        }

        private static void Set(string key, object value)
        {
            if (Values.TryGetValue(key, out object old) && old.Equals(value))
                return;
            values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, values.Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;

        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetFloat(string key, float value) => Set(key, value);

        public static void SetString(string key, string value) => Set(key, value);

        public static void DeleteAll()
        {
            Values.Clear();
            System.IO.File.Delete(File);
        }
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public static class Resources
    {
        internal static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

        /// <summary>
        /// A blank placeholder prefab kept out of the scene: an object named name with a
        /// SpriteRenderer, a BoxCollider2D and a T. The same one for the same name and type.
        /// </summary>
        public static T Load<T>(string name) where T : Object
        {
            if (!cache.TryGetValue((name, typeof(T)), out Object prefab))
            {
                var g = new GameObject(name, typeof(SpriteRenderer), typeof(BoxCollider2D)) { inScene = false };
                prefab = cache[(name, typeof(T))] = typeof(T) == typeof(GameObject) ? g : g.AddComponent(typeof(T));
            }
            return (T)prefab;
        }
    }

    public static class Debug
    {
        private static StreamWriter log;
        private static string logPath;

        private static void Write(object message)
        {
            string path = Path.Combine(Application.persistentDataPath, "Player.log");
            if (path != logPath)
            {
                log?.Dispose();
                Directory.CreateDirectory(Application.persistentDataPath);
                log = new StreamWriter(path, false) { AutoFlush = true };
                logPath = path;
            }
            log.WriteLine(message);
        }

        public static void Log(object message) => Write(message);

        public static void LogError(object message) => Write("Error: " + message);

        public static void Break() => Write("Debug.Break: the editor would pause here");
    }

    /// <summary>A local player: Authenticate signs in at once.</summary>
    public class LocalUser
    {
        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback?.Invoke(true);
        }
    }

    /// <summary>
    /// Not a games service: it keeps what was reported, for the host to read, and answers whether
    /// a player is signed in.
    /// </summary>
    public static class Social
    {
        public static LocalUser localUser { get; private set; } = new LocalUser();

        public static readonly List<(string board, long score)> ReportedScores = new List<(string, long)>();

        public static readonly List<(string id, double progress)> ReportedProgress = new List<(string, double)>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            ReportedScores.Add((board, score));
            callback?.Invoke(localUser.authenticated);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            ReportedProgress.Add((achievementID, progress));
            callback?.Invoke(localUser.authenticated);
        }

        internal static void Reset()
        {
            localUser = new LocalUser();
            ReportedScores.Clear();
            ReportedProgress.Clear();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }
}
