// Stand-in for the Unity engine, written from this game's calls: the frame loop, scene loading,
// input, saved settings and the text lines that stand for what Unity would draw and play.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // The host's side: it steps frames, feeds input and reads the output lines.
    public static class Engine
    {
        public const int FramesPerSecond = 60;
        public static Action<string> Output = Console.WriteLine;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroying = new List<Object>();
        internal static readonly List<(MonoBehaviour script, string method, int frame)> invokes = new List<(MonoBehaviour, string, int)>();
        internal static int frame;
        internal static string levelToLoad;
        static GameObject pressed;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static IEnumerable<GameObject> Objects => objects;
        // True when the last frame loaded a scene, whose scripts start in the next frame.
        public static bool SceneLoaded { get; private set; }

        // Clears every object, pending call and setting, as at a fresh start.
        public static void Reset()
        {
            destroying.AddRange(objects);
            DestroyPending();
            invokes.Clear();
            levelToLoad = null;
            pressed = null;
            Input.Next(false, new KeyCode[0]);
            PlayerPrefs.DeleteAll();
        }

        // One frame: input, mouse events, Start, Update, due Invokes, destroys, then a scene load.
        public static void Step(bool mouseButton, params KeyCode[] keys)
        {
            frame++;
            Input.Next(mouseButton, keys);
            if (Input.GetMouseButtonDown(0))
            {
                pressed = ObjectUnderPointer();
                SendMessage(pressed, "OnMouseDown");
            }
            else if (pressed)
                SendMessage(pressed, mouseButton ? "OnMouseDrag" : "OnMouseUp");
            if (!mouseButton) pressed = null;

            foreach (var script in Scripts())
                if (!script.started && script.gameObject.activeSelf)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (var script in Scripts())
                if (script.started && script.gameObject.activeSelf)
                    Call(script, "Update");
            for (int i; (i = invokes.FindIndex(v => v.frame <= frame)) >= 0;)
            {
                var due = invokes[i];
                invokes.RemoveAt(i);
                Call(due.script, due.method);
            }
            DestroyPending();

            SceneLoaded = levelToLoad != null;
            if (SceneLoaded)
            {
                string name = levelToLoad;
                levelToLoad = null;
                if (!SceneManager.builders.TryGetValue(name, out var build))
                    throw new InvalidOperationException("no scene named " + name);
                destroying.AddRange(objects.Where(o => !o.kept));
                DestroyPending();
                Application.loadedLevelName = name;
                Output("scene " + name);
                build();
            }
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// Only active BoxColliders are hit and the nearest centre wins, unlike Unity, which
        /// raycasts from the camera and takes the first collider hit.
        /// </summary>
        static GameObject ObjectUnderPointer()
        {
            Vector3 point = Camera.main ? Camera.main.ScreenToWorldPoint(Input.mousePosition) : Input.mousePosition;
            return objects.Where(o => o.activeSelf && o.GetComponent<BoxCollider>() is BoxCollider c && c.enabled && c.Holds(point))
                .OrderBy(o => Vector3.Distance(o.transform.position, point)).FirstOrDefault();
        }

        static void SendMessage(GameObject target, string method)
        {
            if (target)
                foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
                    Call(script, method);
        }

        static void Call(MonoBehaviour script, string method)
        {
            if (script.destroyed) return;
            var key = (script.GetType(), method);
            if (!methods.TryGetValue(key, out var info))
                methods[key] = info = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            info?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        static void DestroyPending()
        {
            foreach (var obj in destroying)
            {
                obj.destroyed = true;
                if (obj is GameObject go)
                {
                    go.components.ForEach(c => c.destroyed = true);
                    objects.Remove(go);
                }
                else if (obj is Component c)
                    c.gameObject.components.Remove(c);
            }
            destroying.Clear();
            invokes.RemoveAll(v => v.script.destroyed);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // Loads at the end of the frame.
        public static void LoadLevel(string name) => Engine.levelToLoad = name;
    }

    /// <summary>
    /// Only Return and L exist here, unlike Unity's KeyCode, which names every key.
    /// </summary>
    public enum KeyCode { Return, L }

    public static class Input
    {
        public static Vector3 mousePosition;
        static bool button, buttonBefore;
        static KeyCode[] keys = new KeyCode[0], keysBefore = new KeyCode[0];

        internal static void Next(bool mouseButton, KeyCode[] held)
        {
            buttonBefore = button;
            button = mouseButton;
            keysBefore = keys;
            keys = held;
        }

        /// <summary>
        /// Buttons other than 0 never report a press, unlike Unity, which also tracks the right and
        /// middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Input.button && !buttonBefore;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !keysBefore.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Output("log " + message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// NextDouble stays below 1, so max is never returned, unlike Unity's float Range, which
        /// includes it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
        public static int Range(int min, int max) => random.Next(min, max);
    }

    // Kept in memory; the host may keep them in a file through Changed.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static Action Changed;
        public static IReadOnlyDictionary<string, object> All => values;

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static void DeleteAll() => values.Clear();

        static void Set(string key, object value)
        {
            if (values.TryGetValue(key, out var old) && old.Equals(value)) return;
            values[key] = value;
            Changed?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host's scene builders, by scene name.
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
    }
}
