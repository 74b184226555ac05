// Stand-in for Unity's runtime services: Time (game time of the frame loop), Application (settable paths and
// settings), Screen, Input (set by the start's typed commands), Debug (to standard error), PlayerPrefs (persisted
// to a file under persistentDataPath), Resources (text files from the build's Resources folder, blank placeholders
// for other assets), the inspector attributes, GUI for OnGUI scripts and Animator (takes what it is told and plays nothing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static partial class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        /// <summary>
        /// Here fixedTime is the frame time itself, while Unity advances it in fixed-timestep
        /// increments.
        /// </summary>
        public static float fixedTime => time;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            frameCount++;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { deltaTime = time = 0f; timeScale = 1f; frameCount = 0; }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { English, Spanish, Chinese, ChineseSimplified, ChineseTraditional, French, German, Italian, Japanese, Korean, Portuguese, Russian, Thai, Catalan, Unknown }

    public static partial class Application
    {
        static string persistent;
        public static string persistentDataPath
        {
            // Unity's persistentDataPath is read-only; setting it here creates the folder and
            // drops the in-memory PlayerPrefs, so later calls read PlayerPrefs.json from the new
            // folder.
            get => persistent ??= Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "TowerTroopers")).FullName;
            set { persistent = value; Directory.CreateDirectory(value); PlayerPrefs.Reload(); }
        }
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static string version = "1.0";
        public static bool quitRequested;
        /// <summary>
        /// OpenURL only prints the address in this stub, while Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
        /// <summary>
        /// The application keeps running here: Quit only sets quitRequested and logs, while a Unity
        /// player quits.
        /// </summary>
        public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
    }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = LandscapeLeft }

    public static partial class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
        public static float dpi = 440f;
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
        public static Resolution currentResolution => new Resolution();
    }

    public static partial class Input
    {
        public static Vector3 mousePosition;
        static bool held, down, up;

        // The start and the tests press and release the mouse here; the edge lasts until the end of the next frame.
        public static void SetMouse(Vector3 position, bool pressed)
        {
            mousePosition = position;
            if (pressed && !held) down = true;
            if (!pressed && held) up = true;
            held = pressed;
        }
        /// <summary>
        /// Only button 0 is tracked, so other buttons always read false here, unlike Unity, which
        /// reports them.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        internal static void EndFrame() { down = up = false; }
        internal static void Reset() { EndFrame(); held = false; mousePosition = Vector3.zero; }
    }

    public static partial class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Log("Error: " + message);
        public static void LogException(Exception e) => Log("Exception: " + e);
    }

    // PlayerPrefs kept in memory and written to PlayerPrefs.json in persistentDataPath at the end of each frame and on Save.
    public static partial class PlayerPrefs
    {
        class Store { public Dictionary<string, int> ints { get; set; } = new(); public Dictionary<string, float> floats { get; set; } = new(); public Dictionary<string, string> strings { get; set; } = new(); }
        static Store store;
        static bool dirty;
        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        static Store S
        {
            get
            {
                if (store != null) return store;
                try { store = System.IO.File.Exists(File) ? JsonSerializer.Deserialize<Store>(System.IO.File.ReadAllText(File)) : new Store(); }
                catch (JsonException) { store = new Store(); }
                return store;
            }
        }
        internal static void Reload() { store = null; dirty = false; }
        internal static void Flush() { if (dirty) Save(); }
        static void Remove(string key) { S.ints.Remove(key); S.floats.Remove(key); S.strings.Remove(key); dirty = true; }

        public static void SetInt(string key, int value) { Remove(key); S.ints[key] = value; }
        public static void SetString(string key, string value) { Remove(key); S.strings[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) => S.ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => S.floats.TryGetValue(key, out var v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => S.strings.TryGetValue(key, out var v) ? v : defaultValue;
        public static bool HasKey(string key) => S.ints.ContainsKey(key) || S.floats.ContainsKey(key) || S.strings.ContainsKey(key);
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllText(File, JsonSerializer.Serialize(S));
            dirty = false;
        }
    }

    public partial class TextAsset : Object
    {
        public string text { get; internal set; } = "";
        public TextAsset() { }
        public TextAsset(string text) { this.text = text; }
        public override string ToString() => text;
    }

    public static partial class Resources
    {
        static string Root => Path.Combine(Application.dataPath, "Resources");

        static string TextFile(string path)
        {
            var dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            var name = Path.GetFileName(path);
            return Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));
        public static Object Load(string path, Type type)
        {
            var file = TextFile(path);
            if (file != null && (type == typeof(Object) || type == typeof(TextAsset)))
                return new TextAsset(System.IO.File.ReadAllText(file)) { name = Path.GetFileName(path) };
            if (type == typeof(TextAsset)) return null; // a missing text file is missing data, not missing art
            if (prefabs.TryGetValue(path, out var prefab))
            {
                var go = prefab.asset ??= Engine.BuildAsset(prefab.build);
                prefabs[path] = prefab;
                return type == typeof(GameObject) || type == typeof(Object) ? go : go.GetComponent(type);
            }
            // Unity's Resources.Load returns null when nothing exists at the path, but here any
            // type other than TextAsset gets a blank placeholder named after the path's last part.
            return Placeholders.Blank(type, Path.GetFileName(path));
        }

        // Prefabs the start builds in code, with the game's components on them, found here by their path; any
        // other prefab is a blank placeholder.
        static readonly Dictionary<string, (Func<GameObject> build, GameObject asset)> prefabs = new Dictionary<string, (Func<GameObject>, GameObject)>();
        public static void RegisterPrefab(string path, Func<GameObject> build) => prefabs[path] = (build, null);
        internal static void Reset() => prefabs.Clear();
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState { public Color textColor; }
    public partial class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    // OnGUI drawing: the labels and toggles drawn this frame are kept; a toggle flips only when Press names it.
    public static partial class GUI
    {
        public static readonly List<string> labels = new List<string>();
        static readonly HashSet<string> pressed = new HashSet<string>();
        public static GUISkin skin = new GUISkin();
        public static void Press(string text) => pressed.Add(text);
        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
        {
            labels.Add(text);
            return pressed.Remove(text) ? !value : value;
        }
    }

    public partial class Animator : Behaviour
    {
        /// <summary>
        /// These Animator methods ignore their arguments and change nothing, while Unity sets the
        /// parameter or starts the state.
        /// </summary>
        public void SetBool(string name, bool value) { }
        public void SetTrigger(string name) { }
        public void Play(string stateName) { }
    }

    public partial class Sprite : Object { }
}
