// Stand-in for the Unity engine's device and runtime services (Application, settings, input, PlayerPrefs,
// JsonUtility, Debug, Mathf, Random). The host may set the device language and platform; PlayerPrefs keeps its
// keys in a file under persistentDataPath; JsonUtility is handed on to Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English, French, German, Italian, Japanese, Polish, Portuguese, Romanian, Russian, Spanish, Turkish, Unknown
    }

    public enum RuntimePlatform
    {
        Android, IPhonePlayer, LinuxPlayer, OSXPlayer, WindowsPlayer
    }

    public static class Application
    {
        /// <summary>
        /// Unity's systemLanguage is read-only, but here it is a field the host can set. It starts
        /// from the UI culture's neutral English name, or Unknown where no member has that name.
        /// </summary>
        public static SystemLanguage systemLanguage = MachineLanguage();

        public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        public static int targetFrameRate;

        public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        /// <summary>The last address OpenURL was given.</summary>
        public static string openedURL;

        /// <summary>
        /// Unity opens the address in a browser or app, while this stub only logs it and keeps it
        /// in openedURL.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
            openedURL = url;
        }

        static SystemLanguage MachineLanguage()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            string language = (culture.IsNeutralCulture ? culture : culture.Parent).EnglishName;
            SystemLanguage result;
            return Enum.TryParse(language, out result) ? result : SystemLanguage.Unknown;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool multiTouchEnabled;

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>The host presses a key for the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }
    }

    public static class PlayerPrefs
    {
        static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, string> keys;

        static Dictionary<string, string> Keys
        {
            get
            {
                if (keys == null)
                {
                    keys = System.IO.File.Exists(File) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(System.IO.File.ReadAllText(File)) : new Dictionary<string, string>();
                }
                return keys;
            }
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Keys.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Keys[key] = value;
        }

        public static bool HasKey(string key)
        {
            return Keys.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Keys.Clear();
        }

        /// <summary>
        /// Unity also writes prefs to disk when the application quits, but this stub writes them
        /// only here.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllText(File, JsonConvert.SerializeObject(Keys));
        }
    }

    /// <summary>
    /// Public and [SerializeField] fields, no properties; enums as numbers.
    /// </summary>
    public static class JsonUtility
    {
        class FieldsOnly : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(f => !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)))
                    .Cast<MemberInfo>().ToList();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = property.Writable = true;
                return property;
            }
        }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldsOnly(),
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, settings);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonConvert.PopulateObject(json, objectToOverwrite, settings);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // Unity sends this to its own log, but here it goes to Console.Out, which a test may
            // redirect.
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max)
        {
            return Math.Min(Math.Max(value, min), max);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>An int from min up to but not including max.</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}
