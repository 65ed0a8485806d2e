// Stand-in for the Unity engine (UnityEngine), which can't run here: plain versions of the members
// the scripts call, and Engine, the part that Unity itself plays for a host. It runs scripts in
// Unity's order: Awake and OnEnable once a scene is built, a clone made or an object activated,
// Start before a component's first Update, Update each frame on enabled components of active objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            bool live = Engine.live;
            Engine.live = false;
            GameObject clone = Copy(original, null, map);
            clone.name += "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
            Engine.live = live;
            if (live) Engine.Wake(clone, false);
            return clone;
        }

        static GameObject Copy(GameObject o, Transform parent, Dictionary<Object, Object> map)
        {
            var c = new GameObject(o.name) { tag = o.tag, activeSelf = o.activeSelf };
            map[o] = c;
            map[o.transform] = c.transform;
            c.transform.parent = parent;
            c.transform.localPosition = o.transform.localPosition;
            c.transform.rotation = o.transform.rotation;
            foreach (Component k in o.components) map[k] = c.AddComponent(k.GetType());
            foreach (Transform child in o.transform.children) Copy(child.gameObject, c.transform, map);
            return c;
        }

        // References into the copied hierarchy point at the copies, as in Unity
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object, copy;
            if (o != null && map.TryGetValue(o, out copy)) return copy;
            var array = value as Object[];
            if (array == null) return value;
            var result = (Object[])array.Clone();
            for (int i = 0; i < array.Length; i++) result[i] = (Object)Remap(array[i], map);
            return result;
        }

        public static void Destroy(Object obj)
        {
            // Destroy takes effect at once: the object leaves the scene immediately and neither
            // OnDisable nor OnDestroy runs, whereas Unity waits until the end of the current frame
            // and calls both.
            obj.destroyed = true;
            var k = obj as Component;
            if (k != null) { k.gameObject.components.Remove(k); return; }
            var go = (GameObject)obj;
            foreach (GameObject g in go.Descendants()) { g.destroyed = true; Engine.objects.Remove(g); }
            go.transform.parent = null;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal bool inScene { get { return Engine.objects.Contains(this); } }

        /// <summary>
        /// Activating an object runs Awake and OnEnable, but deactivating it calls no OnDisable,
        /// unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (Engine.live && activeInHierarchy && inScene) Engine.Wake(this, true);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var k = (Component)Activator.CreateInstance(type);
            k.gameObject = this;
            components.Add(k);
            if (Engine.live && activeInHierarchy && inScene && k is MonoBehaviour) Engine.Enable((MonoBehaviour)k, false);
            return k;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        internal IEnumerable<GameObject> Descendants()
        {
            return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Descendants())).ToList();
        }

        public void SendMessage(string methodName, object value)
        {
            // A message that no component answers is dropped silently, where Unity logs an error
            // by default. It also reaches inactive objects and disabled scripts, whereas Unity
            // sends no message to an inactive object.
            foreach (Component k in components.ToArray()) Engine.Call(k, methodName, value);
        }

        public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        // Active objects only, as Unity's default
        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.Descendants().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// A plain field here: changing it calls neither OnEnable nor OnDisable, as setting enabled
        /// does in Unity.
        /// </summary>
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform up;
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return up; }
            set { if (up != null) up.children.Remove(this); up = value; if (up != null) up.children.Add(this); }
        }

        public Vector3 position
        {
            // World position only adds the parents' positions. Parent rotation and scale are
            // ignored, unlike Unity.
            get { return up == null ? localPosition : up.position + localPosition; }
            set { localPosition = up == null ? value : value - up.position; }
        }
    }

    public class RectTransform : Transform { }
    /// <summary>
    /// No physics runs here, so movement never raises trigger messages; they arrive only when a
    /// host sends them.
    /// </summary>
    public class Collider : Component { }
    public class WheelCollider : Collider { public float suspensionDistance; }
    public class TextMesh : Component { public string text; }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { Color c; colors.TryGetValue(name, out c); return c; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    // Holds a rotation as its Euler angles in degrees: nothing here composes rotations.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity { get { return new Quaternion(); } }
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
    }

    public static class PlayerPrefs
    {
        // Not Unity API: the saved values, kept in memory, for the host to list.
        public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>(StringComparer.Ordinal);

        static T Get<T>(string key, T defaultValue) { object v; return saved.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { saved[key] = value; }
        public static void SetFloat(string key, float value) { saved[key] = value; }
        public static void SetString(string key, string value) { saved[key] = value; }
        public static void DeleteAll() { saved.Clear(); }
    }

    public static class Random
    {
        static System.Random source = new System.Random();
        public static void InitState(int seed) { source = new System.Random(seed); }
        public static int Range(int min, int max) { return source.Next(min, max); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        // The device's state, which the host sets: the accelerometer and the keys released this frame.
        public static Vector3 acceleration;
        public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() { Console.WriteLine("Application.Quit"); if (quitting != null) quitting(); }
        /// <summary>
        /// Only logs the URL, where Unity would open it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("Debug.Log " + message); }
    }

    /// <summary>
    /// Not Unity API: what Unity does for a host. The host names the build's scenes and the builder
    /// that lays one out (Unity's scene files), keeps prefabs out of the scene, and steps frames.
    /// </summary>
    public static class Engine
    {
        public static string[] scenes;
        public static Action<string> build;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool live;
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject g in go.Descendants()) objects.Remove(g);
            return go;
        }

        // One frame: the scene asked for in the last one loads, then Start and Update run
        public static void Step(float seconds)
        {
            string load = SceneManager.pending;
            SceneManager.pending = null;
            if (load != null) Load(load);
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour b in Running()) if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in Running()) if (b.started && Runs(b)) Call(b, "Update");
            Input.keysUp.Clear();
        }

        static List<MonoBehaviour> Running() { return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }
        static bool Runs(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy && b.gameObject.inScene; }

        static void Load(string name)
        {
            int index = Array.IndexOf(scenes, name);
            if (index < 0) { Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build"); return; }
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear();
            SceneManager.active = new Scene { name = name, buildIndex = index };
            live = false;
            build(name);
            live = true;
            foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList())
                if (g.activeInHierarchy && g.inScene) Wake(g, false);
        }

        // Awake (once) and OnEnable for the scripts of an object that has come alive, and its children
        internal static void Wake(GameObject go, bool again)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Enable(b, again);
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Wake(child.gameObject, again);
        }

        internal static void Enable(MonoBehaviour b, bool again)
        {
            if (b.awoken && !again) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            Call(b, "OnEnable");
        }

        // Calls a script's method by name, as Unity does, and logs what it throws as Unity's console would
        public static void Call(Component k, string name, params object[] args)
        {
            string key = k.GetType().FullName + "." + name + args.Length;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
                methods[key] = m = k.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
            if (m == null) return;
            try { m.Invoke(k, args); }
            catch (TargetInvocationException e) { Console.WriteLine("Exception in " + k.GetType().Name + "." + name + ": " + e.InnerException.Message); }
        }
    }
}
