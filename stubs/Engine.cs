// Stand-in for the Unity engine's player loop and its static services (UnityEngine 4.x API): the
// frame loop with the lifecycle messages, invokes on scaled time, Time, Input, PlayerPrefs,
// Application and Random. The host (example/) builds the scenes and drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation { public MonoBehaviour owner; public string method; public double due; public float repeat; public Action act; }

        public const float FixedStep = 0.02f;
        // Where a line is printed for what a player would see or hear happen.
        public static Action<string> Output = Console.WriteLine;
        // The host's scene builders, by the names the scripts load.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static bool quit;
        internal static bool building;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string pendingLevel;
        static double now, fixedTime;

        public static void Print(string line) { Output(line); }

        // A new run: no objects, no saved values, time at 0.
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            Physics.Reset();
            PlayerPrefs.DeleteAll();
            ChartboostSDK.Chartboost.Clear();
            Input.acceleration = Vector3.zero;
            Input.EndFrame();
            now = fixedTime = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Application.loadedLevelName = null;
            pendingLevel = null;
            quit = false;
        }

        public static void LoadScene(string name)
        {
            Action build;
            if (!Scenes.TryGetValue(name, out build)) { Print("no scene named " + name); return; }
            foreach (GameObject g in objects.ToList())
                if (g.transform.parent == null && !g.kept) Object.Destroy(g);
            invokes.RemoveAll(i => i.owner != null && !i.owner.alive);
            building = true;
            try { build(); } finally { building = false; }
            Application.loadedLevelName = name;
            Print("scene " + name + " loaded");
            foreach (GameObject g in objects.ToList()) Activate(g, false);
        }

        public static void MakePrefab(GameObject root)
        {
            foreach (GameObject g in root.Subtree()) { g.prefab = true; objects.Remove(g); }
        }

        public static IEnumerable<GameObject> SceneObjects { get { return objects.ToList(); } }

        // One frame of dt seconds: Start, FixedUpdate and physics every 0.02 s of scaled time, Update,
        // the due invokes, LateUpdate, then a pending scene load.
        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            now += Time.deltaTime;
            Time.time = (float)now;
            RunStarts();
            while (fixedTime + FixedStep <= now + 1e-6 && Time.timeScale > 0)
            {
                fixedTime += FixedStep;
                float frameDelta = Time.deltaTime;
                Time.deltaTime = FixedStep;
                Broadcast("FixedUpdate");
                Physics.Step(FixedStep);
                Time.deltaTime = frameDelta;
            }
            RunStarts();
            Broadcast("Update");
            RunInvokes();
            Broadcast("LateUpdate");
            Input.EndFrame();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadScene(level);
            }
        }

        static IEnumerable<MonoBehaviour> Live(bool started)
        {
            foreach (GameObject g in objects.ToList())
                if (g.activeInHierarchy)
                    foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
                        if (mb.alive && mb.enabled && mb.awoken && mb.started == started) yield return mb;
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in Live(false).ToList())
                if (!mb.started) { mb.started = true; Call(mb, "Start"); }
        }

        static void Broadcast(string method)
        {
            foreach (MonoBehaviour mb in Live(true).ToList())
                if (mb.alive && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, method);
        }

        // Awake for each script not yet awake, then OnEnable for each enabled one, on the object and
        // the children that are now active.
        internal static void Activate(GameObject go, bool subtree = true)
        {
            foreach (GameObject g in subtree ? go.Subtree() : new[] { go })
                if (g.activeInHierarchy && !g.prefab)
                    foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
                    {
                        if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                        if (mb.enabled && mb.alive) Call(mb, "OnEnable");
                    }
        }

        // Calls a message by name, public or private, if the script has it.
        internal static void Call(MonoBehaviour mb, string method, params object[] args)
        {
            var key = (mb.GetType(), method);
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
                methods[key] = m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || m.GetParameters().Length != args.Length) return;
            try { m.Invoke(mb, args); }
            catch (TargetInvocationException e)
            {
                Print("error in " + mb.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
        }

        internal static void Send(GameObject go, string method, object arg)
        {
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
                if (mb.alive && mb.enabled && go.activeInHierarchy) Call(mb, method, arg);
        }

        internal static void Schedule(MonoBehaviour owner, string method, float delay, float repeat, Action act)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = now + delay, repeat = repeat, act = act });
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.owner == (object)owner && i.method == method);
        }

        static void RunInvokes()
        {
            while (true)
            {
                Invocation next = invokes.Where(i => i.due <= now + 1e-6).OrderBy(i => i.due).FirstOrDefault();
                if (next == null) return;
                if (next.repeat > 0) next.due += next.repeat;
                else invokes.Remove(next);
                if (next.owner == (object)null || next.owner.alive) next.act();
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>
    /// Only Moved exists here; Unity's TouchPhase also has Began, Stationary, Ended and Canceled,
    /// so phase checks for those cannot be written against this one.
    /// </summary>
    public enum TouchPhase { Moved }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    // The host sets what the player does for the next frame.
    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static bool mouseUp;

        public static Vector3 acceleration { get; set; }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// Only button 0 can ever report up here, after a tap, while Unity reports any mouse
        /// button.
        /// </summary>
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

        public static void Swipe(Vector2 delta) { touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = delta } }; }
        public static void Tap() { mouseUp = true; }

        internal static void EndFrame() { touches = new Touch[0]; mouseUp = false; }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void Quit() { Engine.quit = true; Engine.Print("quit"); }
        /// <summary>
        /// Only prints the URL instead of opening it in a browser as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("open URL " + url); }

        // No renderer: the screenshot is a blank 1x1 image.
        public static void CaptureScreenshot(string filename, int superSize)
        {
            // superSize is ignored here, while Unity multiplies the capture resolution by it; the
            // written image is always the same fixed bytes.
            File.WriteAllBytes(filename, Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
            Engine.Print("screenshot saved " + filename);
        }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();

        /// <summary>
        /// Reseeds System.Random, so a given seed yields a different sequence from Unity's
        /// generator; the seed can also only be set here, not read.
        /// </summary>
        public static int seed { set { rng = new System.Random(value); } }
        public static float value { get { return (float)rng.NextDouble(); } }
        public static int Range(int min, int max) { return max > min ? rng.Next(min, max) : min; }
        /// <summary>
        /// NextDouble is below 1, so max itself is never returned, unlike Unity's float Range,
        /// which includes max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }
}
