// Stand-in for the Unity engine's core: objects, components, MonoBehaviour messages, the frame
// loop, scenes, time and input. Unity can't run here; this holds the state and runs the scripts'
// messages in Unity's order. EngineHost is the stand-in's own surface for the host (example/).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        // Takes effect at the end of the frame.
        public static void Destroy(Object o) { if (o != null) Engine.destroyQueue.Add(o); }

        /// <summary>
        /// Returns the bare name, while Unity's Object.ToString adds the type in parentheses.
        /// </summary>
        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>
        /// Any string is accepted as a tag, and searching for an unknown tag gives null or an empty
        /// array here. Unity throws for a tag that is not in its tag list, both when setting it and
        /// when searching for it.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public bool activeSelf { get { return active; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.AwakeAll(this);
        }

        public T GetComponent<T>() where T : class
        {
            return components.FirstOrDefault(c => c is T && !c.destroyed) as T;
        }

        public T[] GetComponents<T>() where T : class
        {
            return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (components.All(c => !r.type.IsInstanceOfType(c))) AddComponent(r.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (active) Engine.AwakeAll(this);
            return component;
        }

        // Calls the method on every behaviour of this object that has it, private ones too.
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(b, methodName, value);
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(g => g && g.active && g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Calls the method, private too, after that much scaled game time.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Engine.time + time });
        }

        // Runs the routine to its first yield.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Engine.Step(c);
            return c;
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
    }

    public class WaitForEndOfFrame { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get { return Engine.deltaTime; } }
        public static float time { get { return (float)Engine.time; } }
    }

    public enum KeyCode { R }

    public static class Input
    {
        public static bool GetKey(string name) { return Engine.keysDown.Contains(name); }
        public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key.ToString().ToLowerInvariant()); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process; Unity saves PlayerPrefs to disk.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static bool isEditor { get { return false; } }
        public static int loadedLevel { get { return Engine.scene.buildIndex; } }

        public static string persistentDataPath
        {
            // Always a fixed folder under the user's local application data, created on each read;
            // Unity derives the path from the platform and the company and product names.
            get
            {
                var path = System.IO.Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "FarmTractor");
                System.IO.Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void LoadLevel(string name) { Engine.Request(name, -1); }
        public static void LoadLevel(int index) { Engine.Request(null, index); }
        public static void Quit() { Console.WriteLine("Application.Quit"); EngineHost.QuitRequested = true; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    // The stand-in's own surface for the host program and tests; not part of Unity's API.
    public static class EngineHost
    {
        public static bool QuitRequested;

        public static void Register(int buildIndex, string name, Action build)
        {
            Engine.builders.Add(new Scene { buildIndex = buildIndex, name = name, build = build });
        }

        public static void Frame() { Engine.Frame(); }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++) Engine.Frame();
        }

        // The key is down for the next frame and up the one after.
        public static void Press(string key) { Engine.pressed.Add(key); }

        public static IEnumerable<GameObject> Objects { get { return Engine.objects.Where(g => g).ToList(); } }
    }

    internal static class Engine
    {
        internal const float FrameTime = 0.02f;
        internal class Pending { internal MonoBehaviour owner; internal string method; internal double due; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Coroutine> endOfFrame = new List<Coroutine>();
        internal static readonly List<Scene> builders = new List<Scene>();
        internal static HashSet<string> pressed = new HashSet<string>(), keysDown = new HashSet<string>(), keysUp = new HashSet<string>();
        internal static Scene scene = new Scene { buildIndex = -1, name = "" };
        internal static Scene requested;
        internal static bool building;
        internal static double time;
        internal static float deltaTime;
        internal static int frame;

        internal static void Request(string name, int index)
        {
            var s = builders.FirstOrDefault(b => name != null ? b.name == name : b.buildIndex == index);
            if (s == null)
                Debug.Log("Scene '" + (name ?? index.ToString()) + "' couldn't be loaded because it has not been added to the build settings.");
            else requested = s;
        }

        internal static void Frame()
        {
            frame++;
            // Each frame advances a fixed 0.02 s times timeScale and runs FixedUpdate exactly
            // once. In Unity, deltaTime follows real frame time, and FixedUpdate may run several
            // times or not at all in a frame.
            deltaTime = FrameTime * Time.timeScale;
            time += deltaTime;
            keysUp = keysDown;
            keysDown = pressed;
            pressed = new HashSet<string>();

            foreach (var b in Live())
                if (!b.started) { b.started = true; Call(b, "Start", null); }
            foreach (var message in new[] { "FixedUpdate", "Update", "LateUpdate" })
                foreach (var b in Live()) Call(b, message, null);

            Timers.TimersManager.Tick(deltaTime);
            foreach (var p in invokes.Where(p => p.due <= time + 1e-6).ToList())
            {
                invokes.Remove(p);
                if (p.owner) Call(p.owner, p.method, null);
            }
            // Coroutines waiting a frame resume here, after LateUpdate and the invokes; Unity
            // resumes a yield null after Update and before LateUpdate.
            foreach (var c in coroutines.Where(c => c.frame <= frame).ToList()) { coroutines.Remove(c); Step(c); }

            var ends = endOfFrame.ToList();
            endOfFrame.Clear();
            foreach (var c in ends) Step(c);

            foreach (var o in destroyQueue.ToList()) Remove(o);
            destroyQueue.Clear();
            if (requested != null) Load();
        }

        static List<MonoBehaviour> Live()
        {
            return objects.Where(g => g && g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(b => b && b.enabled).ToList();
        }

        static void Load()
        {
            var s = requested;
            requested = null;
            foreach (var g in objects.ToList()) Remove(g);
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            endOfFrame.Clear();
            scene = s;
            building = true;
            try { s.build(); }
            finally { building = false; }
            foreach (var g in objects.ToList()) if (g.activeSelf) AwakeAll(g);
        }

        static void Remove(Object o)
        {
            o.destroyed = true;
            var g = o as GameObject;
            if (g != null) { foreach (var c in g.components) c.destroyed = true; objects.Remove(g); }
            else if (o is Component c) c.gameObject.components.Remove(c);
        }

        internal static void AwakeAll(GameObject g)
        {
            if (building) return;
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
        }

        // Resumes the routine: null waits a frame, WaitForEndOfFrame the end of this one.
        internal static void Step(Coroutine c)
        {
            // Only a destroyed owner stops a routine here; Unity also stops an object's coroutines
            // when the object is deactivated.
            if (!c.owner) return;
            bool more = false;
            Safe(() => more = c.routine.MoveNext());
            if (!more) return;
            // Any other yielded value, including a Coroutine, resumes the next frame here; Unity
            // waits for a yielded coroutine to finish.
            if (c.routine.Current is WaitForEndOfFrame) endOfFrame.Add(c);
            else { c.frame = frame + 1; coroutines.Add(c); }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        // Sends a message as Unity does: an exception is logged and play goes on.
        internal static void Call(MonoBehaviour b, string name, object arg)
        {
            var m = Find(b.GetType(), name);
            if (m == null || !b) return;
            Safe(() => m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }));
        }

        static void Safe(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public int buildIndex;
        public string name;
        internal Action build;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Engine.Request(null, sceneBuildIndex); }
        public static Scene GetActiveScene() { return Engine.scene; }
    }
}

namespace UnityEngine.EventSystems { public class EventSystem { } }

namespace UnityEngine.SocialPlatforms { public class Social { } }
