// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// scripts of src/ call, keeping the engine's rules that they rely on. Frames, Invoke, Destroy and
// the screen lines are kept by StandIn.Host.
using System;
using System.Collections;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        string label;
        internal bool destroyed;

        public virtual string name { get => label; set => label = value; }

        /// <summary>
        /// Only a GameObject is queued for removal here, because StandIn.Host.Destroy drops any
        /// other Object. Unity also destroys a component passed in.
        /// </summary>
        public static void Destroy(Object obj) => Host.Destroy(obj, 0);

        public static void Destroy(Object obj, float t) => Host.Destroy(obj, t);

        /// <summary>
        /// The clone gets new components of the source's types with default field values, plus the
        /// source's tag, position and rotation. Unity copies each component's serialized values
        /// instead.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object => Host.Instantiate(original, null, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            Host.Instantiate(original, position, rotation);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool? active;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active ?? true;

        public void SetActive(bool value) => Host.Change(ref active, value, name + (value ? " shown" : " hidden"));

        /// <summary>
        /// A missing component is added and filled rather than giving null as in Unity.
        /// </summary>
        public T GetComponent<T>() where T : Component => (T)Get(typeof(T));

        public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

        public static GameObject Find(string name) => Host.Find(name);

        // The unwritten scene holds what the scripts ask for: a missing component is added, filled.
        internal Component Get(Type type) => components.Find(type.IsInstanceOfType) ?? Host.Fill(Add(type));

        internal Component Add(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Host.Register(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool? on;

        public bool enabled
        {
            get => on ?? true;
            set => Host.Change(ref on, value, $"{name} {GetType().Name} {(value ? "enabled" : "disabled")}");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Host.Invoke(this, methodName, time);

        public bool IsInvoking(string methodName) => Host.IsInvoking(this, methodName);

        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 forward => rotation * Vector3.forward;

        public void Translate(Vector3 translation) => position = position + rotation * translation;

        public void LookAt(Vector3 worldPosition)
        {
            var look = worldPosition - position;
            if (look.magnitude > 1e-6f) rotation = Quaternion.LookRotation(look);
        }

        /// <summary>
        /// An index past the last child makes new child objects up to it, where Unity throws for an
        /// index out of range.
        /// </summary>
        public Transform GetChild(int index)
        {
            while (children.Count <= index) children.Add(new GameObject($"{name}/{children.Count}").transform);
            return children[index];
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        internal static Vector3 up => new Vector3(0, 1, 0);
        internal float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        internal Vector3 normalized => this * (1 / magnitude);

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        internal static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Rotates v: v + 2w(q x v) + 2 q x (q x v), with q the vector part.
        public static Vector3 operator *(Quaternion r, Vector3 v)
        {
            var q = new Vector3(r.x, r.y, r.z);
            var t = Vector3.Cross(q, v) * 2;
            return v + t * r.w + Vector3.Cross(q, t);
        }

        // The rotation whose forward is along look, with its up toward the world's up.
        internal static Quaternion LookRotation(Vector3 look)
        {
            var f = look.normalized;
            var r = Vector3.Cross(Vector3.up, f).normalized;
            var u = Vector3.Cross(f, r);
            float trace = r.x + u.y + f.z;
            if (trace > 0)
            {
                float s = (float)Math.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            float n = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / n, (f.y + u.z) / n, n / 4, (r.y - u.x) / n);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// This only writes a screen line: no body moves, unlike in Unity's physics.
        /// </summary>
        public void AddForce(Vector3 force) => Host.Show($"{name} force {force}");
    }

    public class BoxCollider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            flags.TryGetValue(name, out bool old);
            flags[name] = value;
            if (old != value) Host.Show($"{this.name} animator {name} = {value}");
        }
    }

    public class Animation : Behaviour
    {
        public void CrossFade(string animation) => Host.Show($"{name} animation CrossFade \"{animation}\"");

        public void Play(string animation) => Host.Show($"{name} animation Play \"{animation}\"");
    }

    public static class Time
    {
        public static float deltaTime => Host.deltaTime;

        public static float timeScale
        {
            get => Host.timeScale;
            set => Host.Change(ref Host.timeScale, value, FormattableString.Invariant($"Time.timeScale = {value}"));
        }
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Host.prefs.TryGetValue(key, out int value) ? value : 0;

        /// <summary>
        /// Values are kept in memory for the run only, whereas Unity also keeps PlayerPrefs on disk
        /// across runs.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Host.prefs[key] = value;
            Host.Show($"PlayerPrefs {key} = {value}");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Show("log: " + message);
    }

    public static class Application
    {
        /// <summary>
        /// This only writes a screen line, where Unity's call opens the URL.
        /// </summary>
        public static void OpenURL(string url) => Host.Show("open URL " + url);
    }
}
