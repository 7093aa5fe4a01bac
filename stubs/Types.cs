// Stand-in for the Unity engine's services and value types (namespaces UnityEngine,
// UnityEngine.Events, UnityEngine.UI, UnityEngine.SceneManagement): prefs, logging, resources,
// input, application, audio, math, animator, colliders, events and the UI components the game's
// scripts use. Nothing is drawn or played; values are kept so the game's own code runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, whereas Unity writes
        /// PlayerPrefs to persistent storage on the device.
        /// </summary>
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
        public static IEnumerable<KeyValuePair<string, object>> all => values;
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Loads from the Resources folder beside the program: .txt as TextAsset, other files as Sprite.</summary>
    public static class Resources
    {
        public static Object Load(string path, Type type)
        {
            var dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            // Any non-.txt match becomes an empty Sprite with no image data, unlike Unity, which
            // loads each asset by its imported type.
            Object o = file.EndsWith(".txt") ? new TextAsset { text = File.ReadAllText(file) } : new Sprite();
            o.name = Path.GetFileName(path);
            return type.IsInstanceOfType(o) ? o : null;
        }

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
    }

    public class TextAsset : Object { public string text; }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Camera : Behaviour { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
    }

    public class Collider : Component { public bool enabled = true; }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; internal set; }
        public Vector3 position, localEulerAngles;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 right => rotation * Vector3.right;
        /// <summary>
        /// Only direct children are matched by exact name; Unity's Transform.Find also accepts a
        /// slash-separated path to reach deeper descendants.
        /// </summary>
        public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
    }

    public struct Vector2 { public float x, y; }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>The turn about the up axis that looks along forward; swimmers stay level.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            // Only the yaw is kept and forward.y is ignored, unlike Unity's LookRotation, which
            // also pitches to follow it.
            double half = Math.Atan2(forward.x, forward.z) / 2;
            return new Quaternion(0, (float)Math.Sin(half), 0, (float)Math.Cos(half));
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public enum KeyCode { Delete }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        /// <summary>The host presses a key; GetKeyDown reports it during the frame it is delivered in.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);
    }

    public enum TouchScreenKeyboardType { Default }

    public class TouchScreenKeyboard
    {
        /// <summary>The keyboard the game opened last and that the host has not closed yet.</summary>
        public static TouchScreenKeyboard open;
        public string text;
        public bool done;
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type) => open = new TouchScreenKeyboard { text = text };
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static bool quitRequested;
        /// <summary>
        /// Only sets a flag and prints, while Unity closes the player; OpenURL below also only
        /// prints.
        /// </summary>
        public static void Quit() { quitRequested = true; Console.WriteLine("Application.Quit"); }
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
        public static void LoadLevelAsync(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public static class Screen { public static int sleepTimeout = SleepTimeout.SystemSetting; }
    public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

    public enum WrapMode { Once = 1, Clamp = 1, Loop = 2, PingPong = 4 }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void RemoveAllListeners() => calls.Clear();
        public void Invoke() => calls.ToList().ForEach(c => c());
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
    public class Image : MonoBehaviour { public Sprite sprite, overrideSprite; }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        /// <summary>The load happens when the current frame ends.</summary>
        public static void LoadScene(string name) => Engine.pending = name;
        public static Scene GetActiveScene() => new Scene { name = Engine.active };
    }
}
