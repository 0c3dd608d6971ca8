// Stand-in for the Unity host's part (the engine and its scenes are not rebuilt): it loads one script
// into an empty scene and fills what the unwritten scene would hold, runs frames at 30 a second of
// real time, gives contacts and button presses, and sends each change that a player would see out as
// a screen line. The example and the tests both drive the scripts through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Host
    {
        const int Fps = 30;
        const double Slack = 1e-6;
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        sealed class Pending
        {
            public MonoBehaviour Script;
            public MethodInfo Method;
            public double Due;
            public long Order;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<(MonoBehaviour Owner, IEnumerator Steps)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        static readonly List<(GameObject Gone, double Due)> destroys = new List<(GameObject, double)>();
        static readonly List<(int Frame, long Order, Action Act)> events = new List<(int, long, Action)>();
        static long order;
        static int frame;
        static double scaled;
        static string loading;

        internal static float timeScale = 1, deltaTime = 1f / Fps;
        internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

        /// <summary>Every screen line so far, with the clock when it came.</summary>
        public static readonly List<(double Time, string Text)> Screen = new List<(double, string)>();

        /// <summary>Called with each screen line, clock first, as it comes.</summary>
        public static Action<string> Echo;

        /// <summary>The scene last loaded, by name or build index; null until one is.</summary>
        public static string Loaded { get; private set; }

        /// <summary>Real seconds since the start.</summary>
        public static double Clock => (double)frame / Fps;

        public static IReadOnlyDictionary<string, int> Prefs => prefs;

        /// <summary>An empty scene, the clock at 0, time scale 1 and no PlayerPrefs.</summary>
        public static void Reset()
        {
            objects.Clear();
            scripts.Clear();
            started.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            events.Clear();
            prefs.Clear();
            Screen.Clear();
            order = frame = 0;
            scaled = 0;
            timeScale = 1;
            deltaTime = 1f / Fps;
            loading = Loaded = null;
        }

        /// <summary>Loads a script on an active object named after it, its fields filled as the scene holds them.</summary>
        public static MonoBehaviour Load(Type script) => (MonoBehaviour)new GameObject(script.Name).Get(script);

        /// <summary>Has the action done at that real time, at the start of its frame.</summary>
        public static void At(double seconds, Action act) => events.Add(((int)Math.Round(seconds * Fps), order++, act));

        /// <summary>A fresh body with that tag touches the object.</summary>
        public static void Touch(GameObject target, string tag) => Touch(target, new GameObject(tag) { tag = tag });

        public static void Touch(GameObject target, GameObject body)
        {
            if (target.destroyed || !target.activeSelf) return;
            var box = target.GetComponent<BoxCollider>();
            if (!box.enabled || box.isTrigger) return;
            var contact = new Collision { gameObject = body };
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
                Call(script, Method(script.GetType(), "OnCollisionEnter"), contact);
        }

        /// <summary>Calls a public method of the script, as a UI button does.</summary>
        public static void Press(MonoBehaviour script, string method) =>
            Call(script, script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes));

        /// <summary>Runs frames for that many real seconds.</summary>
        public static void Run(double seconds)
        {
            for (int end = frame + (int)Math.Round(seconds * Fps); frame < end;) Frame();
        }

        /// <summary>
        /// One frame: the scaled clock moves on by its deltaTime, as the engine's does before any script
        /// runs; then the contacts and presses due, Start for scripts not yet started, Update, the
        /// coroutines' steps, the Invokes come due in scaled time, then the Destroys and a scene load.
        /// </summary>
        public static void Frame()
        {
            deltaTime = timeScale / Fps;
            scaled += deltaTime;
            foreach (var due in events.Where(e => e.Frame <= frame).OrderBy(e => e.Frame).ThenBy(e => e.Order).ToList())
            {
                events.Remove(due);
                due.Act();
            }
            foreach (var script in scripts.ToList())
                if (!started.Contains(script) && Live(script) && started.Add(script)) Call(script, Method(script.GetType(), "Start"));
            foreach (var script in scripts.ToList())
                if (started.Contains(script) && Live(script)) Call(script, Method(script.GetType(), "Update"));
            foreach (var routine in coroutines.ToList())
                if (routine.Owner.gameObject.destroyed || !routine.Owner.gameObject.activeSelf || !Step(routine.Steps))
                    coroutines.Remove(routine);
            foreach (var due in invokes.Where(p => p.Due <= scaled + Slack).OrderBy(p => p.Due).ThenBy(p => p.Order).ToList())
                if (invokes.Remove(due)) Call(due.Script, due.Method);
            foreach (var due in destroys.Where(d => d.Due <= scaled + Slack).ToList())
            {
                destroys.Remove(due);
                Gone(due.Gone);
            }
            if (loading != null)
            {
                Show("LoadScene " + loading);
                Loaded = loading;
                loading = null;
                objects.ForEach(o => o.destroyed = true);
                objects.Clear();
                scripts.Clear();
                invokes.Clear();
                coroutines.Clear();
                destroys.Clear();
            }
            frame++;
        }

        internal static void Show(string text)
        {
            Screen.Add((Clock, text));
            Echo?.Invoke(FormattableString.Invariant($"{Clock,8:0.000}  {text}"));
        }

        // A state that a player sees: a line when it changes. A state that the unwritten scene would
        // start (null until a script sets it) gives its line at the first set too.
        internal static void Change<T>(ref T state, T value, string line)
        {
            if (Equals(state, value)) return;
            state = value;
            Show(line);
        }

        internal static void Add(GameObject created) => objects.Add(created);

        internal static void Register(Component part)
        {
            if (part is MonoBehaviour script) scripts.Add(script);
        }

        internal static GameObject Find(string name) => objects.Find(o => o.name == name && o.activeSelf);

        // Each public field of a GameObject or component type gets a fresh active object named after
        // it, and each array of them 72 such entries.
        internal static Component Fill(Component part)
        {
            foreach (var field in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                var type = field.FieldType;
                if (field.GetValue(part) != null) continue;
                if (type.IsArray && IsPart(type.GetElementType()))
                {
                    var array = Array.CreateInstance(type.GetElementType(), 72);
                    for (int i = 0; i < array.Length; i++) array.SetValue(Fresh(type.GetElementType(), $"{field.Name}[{i}]"), i);
                    field.SetValue(part, array);
                }
                else if (IsPart(type)) field.SetValue(part, Fresh(type, field.Name));
            }
            return part;
        }

        static bool IsPart(Type type) => type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);

        static object Fresh(Type type, string name)
        {
            var made = new GameObject(name);
            return type == typeof(GameObject) ? made : made.Get(type);
        }

        internal static void Invoke(MonoBehaviour script, string name, float time)
        {
            var method = Method(script.GetType(), name);
            if (method == null) Show($"error: Trying to Invoke method: {script.GetType().Name}.{name} couldn't be called.");
            else invokes.Add(new Pending { Script = script, Method = method, Due = scaled + time, Order = order++ });
        }

        internal static bool IsInvoking(MonoBehaviour script, string name) =>
            invokes.Any(p => p.Script == script && p.Method.Name == name);

        // The first step runs at once; each later one a frame after, whatever the time scale.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            if (Step(steps)) coroutines.Add((owner, steps));
        }

        static bool Step(IEnumerator steps)
        {
            try
            {
                return steps.MoveNext();
            }
            catch (Exception e)
            {
                Error(e);
                return false;
            }
        }

        internal static void Destroy(Object gone, float t)
        {
            if (gone is GameObject made) destroys.Add((made, scaled + t));
        }

        static void Gone(GameObject gone)
        {
            if (gone.destroyed) return;
            gone.destroyed = true;
            objects.Remove(gone);
            scripts.RemoveAll(s => s.gameObject == gone);
            invokes.RemoveAll(p => p.Script.gameObject == gone);
            Show(gone.name + " destroyed");
        }

        internal static T Instantiate<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            foreach (var part in source.components.Skip(1)) copy.Add(part.GetType());
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            Show(copy.name + " made");
            return original is GameObject ? (T)(Object)copy : (T)(Object)copy.Get(original.GetType());
        }

        internal static void LoadScene(string scene) => loading = scene;

        static bool Live(MonoBehaviour script) => script.enabled && script.gameObject.activeSelf;

        static MethodInfo Method(Type type, string name) => type.GetMethod(name, Members);

        static void Call(object target, MethodInfo method, params object[] args)
        {
            if (method == null) return;
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Error(e.InnerException);
            }
        }

        static void Error(Exception e) => Show($"error: {e.GetType().Name}: {e.Message}");
    }
}
