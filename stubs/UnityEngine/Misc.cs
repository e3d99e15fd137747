// Stand-in for the Unity engine (UnityEngine): Debug, Application, Screen, Input, keyboard, GUI, Physics, PlayerPrefs, Profiler and enums.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public static class Debug
    {
        static void Write(string prefix, object message, LogType type = LogType.Log)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.Error.WriteLine(prefix + text);
            // The log callback always gets an empty stack trace in this stub, where Unity passes
            // the stack trace of the message.
            Application.logCallback?.Invoke(text, "", type);
        }
        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message, LogType.Warning);
        public static void LogError(object message) => Write("Error: ", message, LogType.Error);
        public static void LogFormat(string format, params object[] args) => Write("", string.Format(format, args));
        public static void LogException(Exception exception) => Write("Exception: ", exception, LogType.Exception);
        /// <summary>
        /// Draws nothing in this stub, where Unity draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f, bool depthTest = true) { }
    }

    public static class Application
    {
        static string _persistent = Path.Combine(Path.GetTempPath(), "UnityEngineStandIn");
        public static string persistentDataPath { get => _persistent; set => _persistent = value; }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Always reports a local area network in this stub, where Unity reports the device's
        /// actual network state.
        /// </summary>
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string loadedLevelName => Engine.loadedScene;
        /// The URLs opened, in order.
        public static readonly List<string> openedURLs = new List<string>();
        /// <summary>
        /// Only records and logs the URL in this stub, where Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Debug.Log("OpenURL " + url);
        }
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static LogCallback logCallback;
        /// <summary>The one handler every log message goes to (a new one replaces the last).</summary>
        public static void RegisterLogCallback(LogCallback handler) => logCallback = handler;
    }

    public static class Screen
    {
        /// <summary>
        /// Screen.width and height have fixed defaults and setters in this stub, where Unity's read
        /// the actual display size and cannot be set.
        /// </summary>
        public static int width { get; set; } = 640;
        public static int height { get; set; } = 960;
    }

    public struct Touch
    {
        public Vector2 position { get; }
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        /// <summary>
        /// Always zero in this stub, so touch input never arrives; Unity counts the fingers on the
        /// screen.
        /// </summary>
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => default(Touch);
        public static bool multiTouchEnabled { get; set; } = true;
        /// <summary>The device's tilt, gravity in g (x to the right); flat by default, set by the host.</summary>
        public static Vector3 acceleration { get; set; }
        // The mouse (the first finger): its screen position and its button, now and in the last frame.
        internal static Vector3 _mouse;
        internal static bool _button, _buttonBefore;
        public static Vector3 mousePosition => _mouse;
        /// <summary>
        /// Only button 0 can ever be pressed in this stub, where Unity also reports the right and
        /// middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && _button;
        public static bool GetMouseButtonDown(int button) => button == 0 && _button && !_buttonBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !_button && _buttonBefore;
    }

    public class TouchScreenKeyboard
    {
        public static TouchScreenKeyboard current { get; set; }
        public string text { get; set; }
        public bool active { get; set; }
        TouchScreenKeyboard(string text) { this.text = text ?? ""; active = true; }
        public static TouchScreenKeyboard Open(string text)
        {
            var k = new TouchScreenKeyboard(text);
            current = k;
            return k;
        }
    }

    public static class GUI
    {
        /// <summary>
        /// Draws nothing and always returns false in this stub, where Unity draws a button and
        /// returns true on click.
        /// </summary>
        public static bool Button(Rect position, string text) => false;
    }

    public static class GUILayout
    {
        public static void Label(string text) { }
        public static void Space(float pixels) { }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        /// <summary>The nearest active box collider the ray meets within maxDistance (layers aside).</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default(RaycastHit);
            float best = maxDistance;
            bool hit = false;
            foreach (var o in Engine.FindObjects(typeof(BoxCollider), false, false))
            {
                var box = (BoxCollider)o;
                if (!box.enabled) continue;
                // In the box's space, a step of 1 along dir is a step of 1 along the ray in the world.
                Matrix4x4 toLocal = box.transform.worldToLocalMatrix;
                Vector3 origin = toLocal.MultiplyPoint3x4(ray.origin), dir = toLocal.MultiplyPoint3x4(ray.origin + ray.direction) - origin;
                Vector3 min = box.center - box.size / 2, max = box.center + box.size / 2;
                float near = 0, far = best;
                for (int a = 0; a < 3 && near <= far; a++)
                {
                    if (Mathf.Abs(dir[a]) < 1e-9f) { if (origin[a] < min[a] || origin[a] > max[a]) near = far + 1; continue; }
                    float t1 = (min[a] - origin[a]) / dir[a], t2 = (max[a] - origin[a]) / dir[a];
                    near = Mathf.Max(near, Mathf.Min(t1, t2));
                    far = Mathf.Min(far, Mathf.Max(t1, t2));
                }
                if (near > far) continue;
                best = near;
                hit = true;
                hitInfo = new RaycastHit { distance = near, _collider = box };
            }
            return hit;
        }
    }

    public static class Profiler
    {
        public static void BeginSample(string name) { }
        public static void EndSample() { }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, KeyValuePair<char, string>> data;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        internal static void Reset() { data = null; loadedFrom = null; }

        static Dictionary<string, KeyValuePair<char, string>> Data
        {
            get
            {
                if (data != null && loadedFrom == Application.persistentDataPath) return data;
                data = new Dictionary<string, KeyValuePair<char, string>>();
                loadedFrom = Application.persistentDataPath;
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        var p = line.Split('\t');
                        if (p.Length == 3 && p[1].Length == 1) data[Unescape(p[0])] = new KeyValuePair<char, string>(p[1][0], Unescape(p[2]));
                    }
                return data;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Every set writes the file at once in this stub, where Unity keeps changes in memory
        /// until Save or quit.
        /// </summary>
        static void Set(string key, char type, string value) { Data[key] = new KeyValuePair<char, string>(type, value); Save(); }
        static bool TryGet(string key, char type, out string value)
        {
            value = null;
            if (key == null || !Data.TryGetValue(key, out var kv) || kv.Key != type) return false;
            value = kv.Value;
            return true;
        }

        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, 's', value ?? "");
        public static int GetInt(string key, int defaultValue = 0) => TryGet(key, 'i', out var v) && int.TryParse(v, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var r) ? r : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => TryGet(key, 'f', out var v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var r) ? r : defaultValue;
        public static string GetString(string key, string defaultValue = "") => TryGet(key, 's', out var v) ? v : defaultValue;
        public static void DeleteKey(string key) { if (key != null && Data.Remove(key)) Save(); }
        public static void DeleteAll() { Data.Clear(); Save(); }
        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in Data) sb.Append(Escape(kv.Key)).Append('\t').Append(kv.Value.Key).Append('\t').Append(Escape(kv.Value.Value)).Append('\n');
            try
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs could not be saved: " + e.Message); }
        }
    }
}
