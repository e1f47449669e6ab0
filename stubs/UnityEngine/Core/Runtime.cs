// Stand-in for Unity's runtime services: Debug (to the console), Application, PlayerPrefs (a JSON
// file under persistentDataPath), SystemInfo, Screen, Input and the script attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Mimics the engine's runtime services. Debug writes to the console and feeds the Application
    /// log events. Application and Screen give back settings, fixed values or environment
    /// variables. PlayerPrefs keeps a dictionary that is loaded lazily from a JSON file and written
    /// back on each change, and the script attributes only mark code.
    /// </summary>
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, TizenPlayer = 23
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
        Hungarian = Hugarian
    }

    public static class Debug
    {
        /// <summary>A development build unless the setting UNITY_DEBUG_BUILD is "0" or "false".</summary>
        public static bool isDebugBuild
        {
            get
            {
                string v = Environment.GetEnvironmentVariable("UNITY_DEBUG_BUILD");
                return !(v == "0" || string.Equals(v, "false", StringComparison.OrdinalIgnoreCase));
            }
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, null); }
        /// <summary>
        /// Empty in this stub, whereas Unity pauses the editor.
        /// </summary>
        public static void Break() { }

        private static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            (type == LogType.Log ? Console.Out : Console.Error).WriteLine("[" + type + "] " + text);
            Application.RaiseLog(text, stackTrace ?? "", type);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }

        private static string Setting(string name, string fallback)
        {
            string path = Environment.GetEnvironmentVariable(name);
            if (string.IsNullOrEmpty(path)) path = fallback;
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>From the setting UNITY_PERSISTENT_DATA_PATH, else a folder under the temp folder.</summary>
        public static string persistentDataPath { get { return Setting("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "jalnodor-standin", "persistent")); } }
        /// <summary>From the setting UNITY_TEMPORARY_CACHE_PATH, else a folder under the temp folder.</summary>
        public static string temporaryCachePath { get { return Setting("UNITY_TEMPORARY_CACHE_PATH", Path.Combine(Path.GetTempPath(), "jalnodor-standin", "cache")); } }

        /// <summary>From the setting UNITY_STANDIN_PLATFORM (e.g. IPhonePlayer, with the host's stubs/iOS native side), else LinuxPlayer.</summary>
        public static RuntimePlatform platform { get { string name = Environment.GetEnvironmentVariable("UNITY_STANDIN_PLATFORM"); return string.IsNullOrEmpty(name) ? RuntimePlatform.LinuxPlayer : Enum.Parse<RuntimePlatform>(name); } }
        /// <summary>
        /// Fixed at true in this stub, whereas Unity gives false in edit mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static string unityVersion { get { return "5.6.0f3"; } }
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = "com.example.game";
        public static string productName { get; set; } = "Game";
        /// <summary>
        /// Fixed in this stub, whereas Unity gives the name of the loaded scene.
        /// </summary>
        public static string loadedLevelName { get { return "Main"; } }
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        /// <summary>The URLs that the game asked to open, in order (there is no browser here).</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        public static void OpenURL(string url) { OpenedUrls.Add(url); Debug.Log("OpenURL: " + url); }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> s_Values;
        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                }
                return s_Values;
            }
        }

        /// <summary>
        /// Every set writes the whole file at once, whereas Unity keeps changes in memory until
        /// Save or a normal quit.
        /// </summary>
        private static void Set(string key, object value) { Values[key] = JsonSerializer.SerializeToElement(value); Save(); }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Values)); }

        /// <summary>Drops what is held in memory so that the next read comes from the file, as after a restart.</summary>
        public static void Reload() { s_Values = null; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string deviceModel { get { return "Stand-in device"; } }
        public static string deviceUniqueIdentifier
        {
            get
            {
                // The id is a random GUID kept in PlayerPrefs, so DeleteAll or a new data folder
                // changes it, whereas Unity derives it from the device.
                if (!PlayerPrefs.HasKey("UnityEngine.SystemInfo.deviceUniqueIdentifier"))
                    PlayerPrefs.SetString("UnityEngine.SystemInfo.deviceUniqueIdentifier", Guid.NewGuid().ToString("N"));
                return PlayerPrefs.GetString("UnityEngine.SystemInfo.deviceUniqueIdentifier");
            }
        }
    }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = LandscapeLeft }

    public static class Screen
    {
        public static int width { get; set; } = 750;
        public static int height { get; set; } = 1334;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
    }

    // ---- attributes ----
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Delegate)] public sealed class HideInInspector : Attribute { }
    /// <summary>
    /// The header, tooltip and range arguments are dropped in this stub, whereas Unity's attributes
    /// keep them as fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string menuName { get; set; } public string fileName { get; set; } }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    /// <summary>
    /// The type is ignored, and AddComponent here adds nothing for it, whereas Unity adds the
    /// required component along with the script.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute() { }
    }
}

namespace UnityEngine.Scripting
{
    [AttributeUsage(AttributeTargets.All)] public sealed class PreserveAttribute : Attribute { }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { this.oldName = oldName; }
        public string oldName { get; }
    }
}

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
    }

    public class Renderer : Component
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }
}
