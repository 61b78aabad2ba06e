// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour) and its frame
// loop, so the game's scripts run outside the engine. It is not the engine: the host (example/, tests) makes the
// scene's objects and runs frames with EngineLoop.Step().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        static bool IsGone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            return IsGone(a) || IsGone(b) ? IsGone(a) && IsGone(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsGone(o); }

        public override bool Equals(object other) { return other is Object o ? this == o : IsGone(this) && other == null; }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// A GameObject (a live one or a prefab template) is copied as a new live object with the same
        /// component classes, each woken as AddComponent does.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject template = original as GameObject;
            if (template == null)
            {
                return (Object)original.MemberwiseClone();
            }
            GameObject copy = new GameObject(template.name + "(Clone)");
            foreach (Type type in template.prefab ?? template.components.Select(c => c.GetType()).ToList())
            {
                if (copy.GetComponent(type) == null)
                {
                    copy.AddComponent(type);
                }
            }
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                GameObject.scene.Remove(gameObject);
                gameObject.components.ForEach(c => c.destroyed = true);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        /// <summary>The component classes of a prefab template loaded from Resources; null for a live object.</summary>
        internal readonly List<Type> prefab;

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform { gameObject = this };
            scene.Add(this);
        }

        internal GameObject(string name, List<Type> prefab)
        {
            this.name = name;
            this.prefab = prefab;
        }

        /// <summary>
        /// Deactivating stops the coroutines of the object's scripts, as in the engine.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
            {
                components.OfType<MonoBehaviour>().ToList().ForEach(m => m.coroutines.Clear());
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds the components that [RequireComponent] names first, then wakes the new script at once.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes<RequireComponent>(true))
            {
                if (GetComponent(require.type) == null)
                {
                    AddComponent(require.type);
                }
            }
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.Call("Awake");
                EngineLoop.pendingStarts.Add(behaviour);
            }
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
    }

    public class MonoBehaviour : Component
    {
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);
        }

        /// <summary>
        /// Runs the coroutine's first step at once; the rest run from EngineLoop.Step.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Prepare(routine.Current);
                coroutines.Add(routine);
            }
        }

        static void Prepare(object wait)
        {
            if (wait is WaitForSeconds seconds)
            {
                seconds.resumeAt = Time.time + seconds.seconds;
            }
        }

        internal void StepCoroutines()
        {
            foreach (IEnumerator routine in coroutines.ToList())
            {
                if (destroyed || !coroutines.Contains(routine))
                {
                    return;
                }
                object wait = routine.Current;
                if ((wait is WaitForSeconds seconds && Time.time < seconds.resumeAt) || (wait is AsyncOperation operation && !operation.isDone))
                {
                    continue;
                }
                if (routine.MoveNext())
                {
                    Prepare(routine.Current);
                }
                else
                {
                    coroutines.Remove(routine);
                }
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        internal float resumeAt;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForFixedUpdate
    {
    }

    public class AsyncOperation
    {
        internal Func<bool> done;

        public bool isDone { get { return done(); } }
    }

    public static class Time
    {
        internal static int frameCount;

        public static float fixedDeltaTime { get { return 0.02f; } }

        public static float deltaTime { get { return fixedDeltaTime; } }

        public static float time { get { return frameCount * fixedDeltaTime; } }
    }

    /// <summary>
    /// The host's side of the engine: runs frames and ends the scene.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();

        /// <summary>
        /// One frame: time moves on by Time.fixedDeltaTime, then the coroutines started before this frame,
        /// pending Start calls and Update of the live, active scripts.
        /// </summary>
        public static void Step()
        {
            Time.frameCount++;
            ForEachLive(m => m.StepCoroutines());
            List<MonoBehaviour> starting = pendingStarts.Where(m => m && m.gameObject.activeSelf).ToList();
            pendingStarts.RemoveAll(starting.Contains);
            starting.ForEach(m => m.Call("Start"));
            ForEachLive(m => m.Call("Update"));
            Input.keysDown.Clear();
        }

        static void ForEachLive(Action<MonoBehaviour> action)
        {
            foreach (MonoBehaviour m in GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
            {
                if (m && m.gameObject.activeSelf)
                {
                    action(m);
                }
            }
        }

        /// <summary>
        /// Destroys every object of the scene and sets time back to 0.
        /// </summary>
        public static void EndScene()
        {
            GameObject.scene.ToList().ForEach(Object.Destroy);
            pendingStarts.Clear();
            Input.keysDown.Clear();
            Time.frameCount = 0;
        }
    }
}
