// Stand-in for Unity's runtime services: Time, Input, Application, Screen, Camera, Physics,
// PlayerPrefs, Resources, Debug and scene loading. Paths can be moved with environment variables
// (UNITY_PERSISTENT_DATA_PATH, UNITY_STREAMING_ASSETS_PATH, UNITY_RESOURCES_PATH).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)Engine.time;
        public static float deltaTime => Engine.FrameTime;
        public static float smoothDeltaTime => Engine.FrameTime;
        public static float timeSinceLevelLoad => (float)(Engine.time - Engine.levelLoadTime);
        public static float realtimeSinceStartup => (float)Engine.time;
        public static float fixedDeltaTime { get; set; } = Engine.FrameTime;
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { None = 0, Escape = 27, Space = 32, M = 109, R = 114 }
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int fingerId { get; set; }
    }

    public static class Input
    {
        internal static readonly bool[] buttons = new bool[3], buttonsDown = new bool[3], buttonsUp = new bool[3];
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static Touch[] current = new Touch[0];

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches => current;
        public static Touch GetTouch(int i) => current[i];
        public static bool GetMouseButton(int b) => buttons[b];
        public static bool GetMouseButtonDown(int b) => buttonsDown[b];
        public static bool GetMouseButtonUp(int b) => buttonsUp[b];
        public static bool GetKey(KeyCode k) => held.Contains(k);
        /// <summary>
        /// A name that matches no KeyCode here simply gives false, where Unity throws an
        /// ArgumentException for an unknown key name.
        /// </summary>
        public static bool GetKey(string name) => held.Any(k => k.ToString().ToLowerInvariant() == name.ToLowerInvariant());
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKeyDown(string name) => down.Any(k => k.ToString().ToLowerInvariant() == name.ToLowerInvariant());
        /// <summary>
        /// An axis that was never set reads 0 here, where Unity throws for an axis name that is not
        /// set up.
        /// </summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0;

        // Host side.
        public static void Press(int b) { buttons[b] = true; buttonsDown[b] = true; }
        public static void Release(int b) { buttons[b] = false; buttonsUp[b] = true; }
        public static void KeyDown(KeyCode k) { held.Add(k); down.Add(k); }
        public static void KeyUp(KeyCode k) => held.Remove(k);
        /// <summary>Sets the touches seen in the next frame.</summary>
        public static void SetTouches(params Touch[] t) => current = t;

        internal static void EndFrame()
        {
            Array.Clear(buttonsDown, 0, 3); Array.Clear(buttonsUp, 0, 3);
            down.Clear(); axes.Clear();
            current = current.Where(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
                .Select(t => { t.phase = TouchPhase.Stationary; return t; }).ToArray();
        }
        internal static void Reset() { EndFrame(); Array.Clear(buttons, 0, 3); held.Clear(); current = new Touch[0]; mousePosition = Vector3.zero; }
    }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        static string Dir(string env, string fallback)
        {
            string p = Environment.GetEnvironmentVariable(env);
            p = string.IsNullOrEmpty(p) ? Path.Combine(AppContext.BaseDirectory, fallback) : p;
            Directory.CreateDirectory(p);
            return p;
        }
        public static bool isEditor => false;
        /// <summary>
        /// Always Android in this stub, whatever machine runs it.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        /// <summary>Set by the host; the stand-in is offline unless told otherwise.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.NotReachable;
        public static string persistentDataPath => Dir("UNITY_PERSISTENT_DATA_PATH", "persistent");
        public static string streamingAssetsPath => Dir("UNITY_STREAMING_ASSETS_PATH", "StreamingAssets");
        internal static string resourcesPath => Dir("UNITY_RESOURCES_PATH", "Resources");

        public static int loadedLevel => Engine.loadedLevel;
        public static string loadedLevelName => Engine.loadedLevelName;
        public static void LoadLevel(int index) => Engine.RequestScene(index);
        public static void LoadLevel(string name) => Engine.RequestScene(name);
        public static AsyncOperation LoadLevelAsync(int index) => Engine.RequestScene(index);
        public static AsyncOperation LoadLevelAsync(string name) => Engine.RequestScene(name);

        /// <summary>What the game asked of the device: URLs opened, and whether it quit.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();
        public static bool HasQuit { get; private set; }
        public static void OpenURL(string url) => OpenedURLs.Add(url);
        /// <summary>
        /// The process keeps running here: Quit only sets HasQuit and writes PlayerPrefs to disk,
        /// unlike a Unity player, which exits.
        /// </summary>
        public static void Quit() { HasQuit = true; PlayerPrefs.Save(); }
        internal static void Reset() { OpenedURLs.Clear(); HasQuit = false; }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4 }

    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
        public float orthographicSize { get; set; } = 5;
        /// <summary>
        /// Assigning aspect is ignored in this stub, so aspect always follows Screen.width over
        /// Screen.height; in Unity the assigned value holds until the aspect is reset.
        /// </summary>
        public float aspect { get => (float)Screen.width / Screen.height; set { } }

        float UnitsPerPixel => 2 * orthographicSize / Screen.height;
        /// <summary>
        /// Every camera is treated as orthographic here, with orthographicSize as half the view
        /// height in world units. For example, with size 5 on a 720 by 1280 screen, one pixel is
        /// 10/1280 units, and the screen centre (360, 640) maps to the camera's own x and y.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (s.x - Screen.width / 2f) * UnitsPerPixel, c.y + (s.y - Screen.height / 2f) * UnitsPerPixel, c.z + s.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 c = transform.position;
            return new Vector3((w.x - c.x) / UnitsPerPixel + Screen.width / 2f, (w.y - c.y) / UnitsPerPixel + Screen.height / 2f, w.z - c.z);
        }
        public Ray ScreenPointToRay(Vector3 s) => new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), Vector3.forward);
    }

    public static class Physics
    {
        /// <summary>The active collider whose box (position, scale and collider size) holds the ray's x and y; the nearest wins.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            // The ray's direction plays no part here, and only the collider is filled in: whatever
            // lies under the origin's x and y counts as hit.
            hit = new RaycastHit { collider = Under(ray.origin) };
            return hit.collider != null;
        }

        internal static Collider Hit(Vector3 screen) => Camera.main != null ? Under(Camera.main.ScreenToWorldPoint(screen)) : null;

        static Collider Under(Vector3 p) =>
            UnityEngine.Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>()
                .Where(c => c.enabled && c.Contains(p)).OrderBy(c => c.transform.position.z).FirstOrDefault();
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
        static Dictionary<string, object> Values => values ??= Load();

        static Dictionary<string, object> Load()
        {
            var d = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return d;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] p = line.Split('\t');
                if (p.Length < 3) continue;
                string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                d[key] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : p[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
            }
            return d;
        }

        public static void Save() => File.WriteAllLines(FilePath, Values.Select(kv =>
            (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" +
            Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));

        /// <summary>Forgets what is in memory; the next read comes from the saved file.</summary>
        internal static void Reload() => values = null;

        public static void SetInt(string key, int v) => Values[key] = v;
        public static void SetFloat(string key, float v) => Values[key] = v;
        public static void SetString(string key, string v) => Values[key] = v;
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int d) => Values.TryGetValue(key, out object v) && v is int i ? i : d;
        public static float GetFloat(string key) => GetFloat(key, 0);
        public static float GetFloat(string key, float d) => Values.TryGetValue(key, out object v) && v is float f ? f : d;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string d) => Values.TryGetValue(key, out object v) && v is string s ? s : d;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) => Values.Remove(key);
    }

    public static class Resources
    {
        // Placeholder files name their type by extension, as Unity's asset files do.
        static readonly Dictionary<string, Type> kinds = new Dictionary<string, Type>
        {
            [".txt"] = typeof(TextAsset), [".json"] = typeof(TextAsset), [".bytes"] = typeof(TextAsset),
            [".controller"] = typeof(RuntimeAnimatorController), [".prefab"] = typeof(GameObject),
            [".guiskin"] = typeof(GUISkin), [".mat"] = typeof(Material), [".png"] = typeof(Texture2D),
        };
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static Object Load(string path) => Load(path, null);

        /// <summary>A file under Resources (any extension) of the asked type; missing art comes back as a blank placeholder of that type.</summary>
        public static Object Load(string path, Type type)
        {
            string dir = Path.Combine(Application.resourcesPath, Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            Type kind = file != null && kinds.TryGetValue(Path.GetExtension(file), out Type k) ? k : null;
            if (kind == null && (type == null || type == typeof(TextAsset))) return null;
            if (type == null || type.IsAssignableFrom(kind)) type = kind ?? type;
            string name = Path.GetFileName(path);
            if (type == typeof(TextAsset)) return new TextAsset(File.ReadAllText(file)) { name = name };
            if (type == typeof(GameObject)) return Prefab(path, name);
            // Any texture, including one from a .png file, comes back as a blank 4 by 4 image,
            // because this stub does not read the file's pixels.
            if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(4, 4) { name = name };
            if (type == typeof(Material)) return new Material((Shader)null) { name = name };
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        // A prefab is an inactive template object kept across scenes; Instantiate copies it.
        static GameObject Prefab(string path, string name)
        {
            if (prefabs.TryGetValue(path, out GameObject p) && p) return p;
            p = new GameObject(name);
            p.SetActive(false);
            p.keep = p.prefab = true;
            return prefabs[path] = p;
        }
    }

    public static class Debug
    {
        public static readonly List<string> Messages = new List<string>();
        public static bool Echo;
        public static void Log(object message) { Messages.Add(Convert.ToString(message)); if (Echo) Console.WriteLine(message); }
        public static void LogError(object message) { Messages.Add("ERROR " + message); Console.Error.WriteLine(message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int index) => Engine.RequestScene(index);
        public static void LoadScene(string name) => Engine.RequestScene(name);
    }
}
