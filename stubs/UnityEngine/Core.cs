/*
 * Stand-in for Unity's static services and small engine types (not Unity's code): Time, Input,
 * Camera, Application, Debug, PlayerPrefs (in memory for the run), assets with a name and no art
 * (Sprite, AudioClip, TextAsset), AudioSource (no sound), Animator, CanvasGroup, JsonUtility and
 * the attributes the scripts use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using UnityStub;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => World.FrameTime;
    }

    public enum KeyCode { D }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only button 0 can report a release here, while Unity's GetMouseButtonUp also reports the
        /// right and middle buttons.
        /// </summary>
        public static bool GetMouseButtonUp(int button) => button == 0 && World.mouseUp;
        public static bool GetKeyDown(KeyCode key) => World.keyDown == key;
    }

    /// <summary>The screen maps one to one onto the world.</summary>
    public class Camera : Behaviour
    {
        /// <summary>
        /// Camera.main here is one fixed object and never null, whereas Unity gives null when no
        /// enabled camera is tagged MainCamera.
        /// </summary>
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Japanese, Korean, French }

    public static class Application
    {
        /// <summary>English unless the host or a test sets another.</summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        public static readonly List<string> openedUrls = new List<string>();

        /// <summary>
        /// No browser opens here: the URL is only logged and recorded in openedUrls, while Unity
        /// hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url)
        {
            openedUrls.Add(url);
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.WriteLine("Exception: " + exception);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public class Animator : Behaviour { }

    public sealed class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    /// <summary>Fills public and [SerializeField] fields from JSON: numbers, strings, enums, arrays,
    /// lists and nested serializable classes.</summary>
    public static class JsonUtility
    {
        public static void FromJsonOverwrite(string json, object target)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
                Fill(doc.RootElement, target);
        }

        static void Fill(JsonElement element, object target)
        {
            foreach (JsonProperty p in element.EnumerateObject())
            {
                // Any instance field whose name matches the JSON is filled, including private
                // fields without [SerializeField], whereas Unity's JsonUtility skips those private
                // fields.
                FieldInfo field = target.GetType().GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) field.SetValue(target, Read(p.Value, field.FieldType));
            }
        }

        static object Read(JsonElement e, Type type)
        {
            if (type == typeof(string)) return e.GetString();
            if (type == typeof(int)) return e.GetInt32();
            if (type == typeof(float)) return e.GetSingle();
            if (type == typeof(bool)) return e.GetBoolean();
            if (type.IsEnum) return Enum.ToObject(type, e.GetInt32());
            if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                Type item = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                foreach (JsonElement x in e.EnumerateArray()) list.Add(Read(x, item));
                if (!type.IsArray) return list;
                Array array = Array.CreateInstance(item, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            object value = Activator.CreateInstance(type, true);
            Fill(e, value);
            return value;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public enum RuntimeInitializeLoadType { AfterSceneLoad, BeforeSceneLoad }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute() : this(RuntimeInitializeLoadType.AfterSceneLoad) { }

        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { this.loadType = loadType; }

        public RuntimeInitializeLoadType loadType { get; }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}
