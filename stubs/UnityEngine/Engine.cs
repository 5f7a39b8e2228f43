// Stand-in for the Unity engine, not Unity itself: frames and time, Invoke, coroutines, scene loads
// and key input. Engine holds the stand-in-only members that the host (the start, the tests) calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // A power of two, so that game time adds up exactly.
        public const float Step = 1f / 64;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Scheduled> schedule = new List<Scheduled>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static AsyncOperation pending;
        static int frame;

        class Scheduled
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due, repeat;
            public int frame;
        }

        /// <summary>Every live object, active or not.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        public static string LoadedScene => scenes[Application.loadedLevel].name;

        /// <summary>Adds a scene to the build list; the builder makes its objects.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>The key is down for the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>Delivers a physics contact: OnTriggerEnter or OnTriggerExit on target with other.</summary>
        public static bool Contact(GameObject target, Collider other, bool enter)
        {
            if (!target.activeInHierarchy || !other.gameObject.activeInHierarchy)
                return false;
            target.Broadcast(enter ? "OnTriggerEnter" : "OnTriggerExit", other);
            return true;
        }

        /// <summary>Runs frames of Step seconds each for that much play (time scale aside).</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
                Frame();
        }

        static void Frame()
        {
            frame++;
            Time.deltaTime = Step * Time.timeScale;
            Time.time += Time.deltaTime;
            (down, pressed) = (pressed, down);
            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour m in live.Where(m => !m.started && Runs(m)))
            {
                m.started = true;
                m.Message("Start");
            }
            foreach (MonoBehaviour m in live.Where(m => m.started && Runs(m)))
                m.Message("Update");
            for (Scheduled s; (s = schedule.Where(x => x.frame < frame && x.due <= Time.time).OrderBy(x => x.due).FirstOrDefault()) != null;)
            {
                schedule.Remove(s);
                if (!s.owner)
                    continue;
                if (s.routine != null)
                    Resume(s.owner, s.routine);
                else
                {
                    if (s.repeat >= 0)
                        Schedule(s.owner, s.method, null, s.due + s.repeat - Time.time, s.repeat);
                    s.owner.Message(s.method);
                }
            }
            down.Clear();
            if (pending != null && pending.allowSceneActivation)
                Load(pending.level);
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

        static bool Runs(MonoBehaviour m) => m.alive && m.enabled && m.gameObject.activeInHierarchy;

        internal static void Schedule(MonoBehaviour owner, string method, IEnumerator routine, float delay, float repeat) =>
            schedule.Add(new Scheduled { owner = owner, method = method, routine = routine, due = Time.time + delay, repeat = repeat, frame = frame });

        internal static void Cancel(MonoBehaviour owner, string method, bool routines = false) =>
            schedule.RemoveAll(s => s.owner == owner && (s.routine != null) == routines && (method == null || s.method == method));

        // Runs a coroutine to its next yield; WaitForSeconds waits in scaled time, anything else a frame.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Schedule(owner, null, routine, routine.Current is WaitForSeconds w ? w.seconds : 0, -1);
        }

        internal static int IndexOf(string scene) => scenes.FindIndex(s => s.name == scene);

        // Destroys what DontDestroyOnLoad did not keep, builds the scene, then tells every object.
        internal static void Load(int index)
        {
            Action build = scenes[index].build;
            pending = null;
            foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToList())
                Object.Destroy(g);
            Application.loadedLevel = index;
            build();
            foreach (MonoBehaviour m in Behaviours())
                if (m.alive && m.gameObject.activeInHierarchy)
                    m.Message("OnLevelWasLoaded", index);
        }

        /// <summary>Back to a fresh start, as a new play session: no objects or scenes, empty
        /// PlayerPrefs, and the scripts' static fields at their defaults.</summary>
        public static void Reset()
        {
            objects.Clear();
            scenes.Clear();
            schedule.Clear();
            pressed.Clear();
            down.Clear();
            pending = null;
            frame = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Application.loadedLevel = 0;
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            PlayerPrefs.DeleteAll();
            foreach (Type t in typeof(Engine).Assembly.GetTypes().Where(t => t.Namespace == null && !t.ContainsGenericParameters))
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsInitOnly && !f.IsLiteral)
                        f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index) => Engine.Load(index);

        public static void LoadLevel(string name) => Engine.Load(Engine.IndexOf(name));

        // The scene loads at the end of a frame in which allowSceneActivation is true.
        public static AsyncOperation LoadLevelAsync(string name) =>
            Engine.pending = new AsyncOperation { level = Engine.IndexOf(name) };
    }

    public class AsyncOperation
    {
        internal int level;
        public bool allowSceneActivation = true;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public enum KeyCode { U }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
    }
}
