// A plain stand-in for the Unity engine, not Unity: objects, components, messages, coroutines and
// the frame loop that the game's scripts rest on. It draws and plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies a template and its components' field values into the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in original.components.Where(c => c != original.transform))
                copy.Attach(c.Copy());
            return copy;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>Removes the object at the end of the frame that is t scaled seconds away.</summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.destroyAt[(GameObject)obj] = Time.time + t;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>Calls the named method on every behaviour of this object, private ones too.</summary>
        public void SendMessage(string methodName)
        {
            if (!Send(methodName))
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        internal bool Send(string methodName, params object[] args)
        {
            var found = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                found |= b.Call(methodName, args);
            return found;
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal virtual Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;

        public void Rotate(Vector3 eulers) { rotation.eulerAngles += eulers; }

        /// <summary>Plainly, with no rotation or scale: the position plus the point.</summary>
        public Vector3 TransformPoint(float x, float y, float z) { return position + new Vector3(x, y, z); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal bool awoken, started;
        List<(IEnumerator routine, float wait)> coroutines = new List<(IEnumerator, float)>();

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.coroutines = new List<(IEnumerator, float)>();
            return copy;
        }

        public static void print(object message) { Console.WriteLine(message); }

        /// <summary>Runs the routine to its first yield at once; Engine.Frame resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) { Resume(routine); }

        void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, routine.Current is WaitForSeconds w ? w.seconds : 0f));
        }

        internal void RunCoroutines()
        {
            var running = coroutines;
            coroutines = new List<(IEnumerator, float)>();
            foreach (var (routine, wait) in running)
            {
                var left = wait - Time.deltaTime;
                if (left <= 0f)
                    Resume(routine);
                else
                    coroutines.Add((routine, left));
            }
        }

        internal bool Call(string method, object[] args)
        {
            var key = (GetType(), method, args.Length);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            try
            {
                m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                // As the engine does, a script's exception is written out and the frame goes on.
                Console.WriteLine(e.GetType().Name + " in " + GetType().Name + "." + method + ": " + e.Message);
            }
            return m != null;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    /// <summary>The stand-in's own frame loop, which the start program plays one frame at a time.</summary>
    public static class Engine
    {
        internal static readonly Dictionary<GameObject, float> destroyAt = new Dictionary<GameObject, float>();

        /// <summary>Awake, Start, physics, Update, coroutines, then the frame's removals.</summary>
        public static void Frame(params Touch[] touches)
        {
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += 1f / 60f;
            Input.touches = touches;
            var behaviours = GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => !b.awoken && b.gameObject.activeInHierarchy).ToList())
            {
                b.awoken = true;
                b.Call("Awake", new object[0]);
            }
            foreach (var b in behaviours)
                if (b.awoken && !b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    b.Call("Start", new object[0]);
                }
            Physics.Step();
            foreach (var b in behaviours)
                if (b.started && b.gameObject.activeInHierarchy)
                    b.Call("Update", new object[0]);
            foreach (var b in behaviours)
                if (b.gameObject.activeInHierarchy)
                    b.RunCoroutines();
            foreach (var g in destroyAt.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
            {
                destroyAt.Remove(g);
                GameObject.scene.Remove(g);
            }
            Input.touches = new Touch[0];
        }

        internal static void Clear()
        {
            GameObject.scene.Clear();
            destroyAt.Clear();
            Physics.touching.Clear();
        }
    }
}
