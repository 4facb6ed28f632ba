// Stands in for the Unity engine: the frame loop, scenes, time, input, the application and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: it registers the scenes, loads one and runs the frames.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<Object, double> doomed = new Dictionary<Object, double>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pending;
        internal static double clock;
        public static string scene { get; private set; }

        public static void AddScene(string name, Action build) => scenes[name] = build;

        internal static bool HasScene(string name) => scenes.ContainsKey(name);

        /// <summary>Drops the scene's objects and builds the one registered under this name.</summary>
        public static void Load(string name)
        {
            foreach (GameObject o in objects) Drop(o);
            objects.Clear();
            doomed.Clear();
            pending = null;
            scene = name;
            scenes[name]();
        }

        /// <summary>A prefab: an asset that is only copied, never run or found.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        internal static void Add(GameObject o) => objects.Add(o);

        internal static IEnumerable<GameObject> Live() => objects.Where(o => !o.destroyed);

        internal static void Request(string name) => pending = name;

        /// <summary>One frame: Start for behaviours new to it, then Update, then FixedUpdate.</summary>
        public static void Frame()
        {
            clock += FrameTime;
            Time.deltaTime = FrameTime;
            List<MonoBehaviour> behaviours = Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                // Only Start, Update and FixedUpdate are ever called here. Awake, OnEnable,
                // LateUpdate and Unity's other messages never run in this stub, while Unity calls
                // them.
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in behaviours) Call(b, "Update");
            // FixedUpdate runs once a frame, after Update, and sees deltaTime as 1/60. Unity runs
            // it on a fixed step, 0.02 s by default, before Update and zero or more times a frame,
            // with deltaTime giving the fixed step.
            foreach (MonoBehaviour b in behaviours) Call(b, "FixedUpdate");

            foreach (Object o in doomed.Where(d => d.Value <= clock + 1e-9).Select(d => d.Key).ToList())
            {
                doomed.Remove(o);
                if (o is GameObject g) objects.Remove(g);
                Drop(o);
            }
            Input.EndFrame();
            if (pending != null) Load(pending);
        }

        static void Call(MonoBehaviour b, string name)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(b, null);
        }

        static void Drop(Object o)
        {
            o.destroyed = true;
            if (o is GameObject g) foreach (Component c in g.components) c.destroyed = true;
        }

        internal static void Destroy(Object o, float t)
        {
            double at = clock + t;
            doomed[o] = doomed.TryGetValue(o, out double before) ? Math.Min(before, at) : at;
        }

        /// <summary>
        /// A new scene object with a copy of each component; fields that pointed into the
        /// original point into the copy.
        /// </summary>
        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.components.Clear();
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance) { [original] = copy };
            foreach (Component c in original.components)
            {
                Component k = c.Copy();
                k.gameObject = copy;
                if (k is MonoBehaviour b) b.started = false;
                copy.components.Add(k);
                map[c] = k;
            }
            copy.transform = copy.GetComponent<Transform>();
            // Every instance field, private and unserialized ones included, is checked and
            // redirected here; Unity's Instantiate copies and redirects only serialized fields.
            foreach (Component k in copy.components)
                for (Type t = k.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(k) is Object v && map.TryGetValue(v, out Object mapped)) f.SetValue(k, mapped);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        static bool click;

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && click;

        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                // This returns -1, 0 or 1 from WASD at once. Unity's default axes also take the
                // arrow keys and joysticks, and ease toward the value with gravity and
                // sensitivity.
                case "Horizontal": return (GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.A) ? 1 : 0);
                case "Vertical": return (GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.S) ? 1 : 0);
                default: throw new ArgumentException("Input Axis " + axisName + " is not setup.");
            }
        }

        // The host's side: a key goes down or up, the left button clicks for the next frame.
        public static void Hold(KeyCode key) => held.Add(key);
        public static void Release(KeyCode key) => held.Remove(key);
        public static void Click() => click = true;

        internal static void EndFrame()
        {
            before.Clear();
            before.UnionWith(held);
            click = false;
        }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>Where the save is kept: the PERSISTENT_DATA_PATH setting, else ./save.</summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") is string path && path != "" ? path : Path.Combine(Directory.GetCurrentDirectory(), "save");

        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class SerializeField : Attribute { }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }

    public class AsyncOperation
    {
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Switches at the end of the frame; an unknown name is logged and ignored.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Engine.HasScene(sceneName)) Engine.Request(sceneName);
            else Debug.Log("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
        }

        /// <summary>
        /// This loads nothing and returns a bare operation, whereas Unity starts loading the scene
        /// in the background.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) => new AsyncOperation();

        public static Scene GetActiveScene() => new Scene { name = Engine.scene };
    }
}
