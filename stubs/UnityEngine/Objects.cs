// Stand-in for the Unity 4 engine: objects, components and the messages sent to scripts.
// No rendering, physics, sound or animation; Player.cs runs the player loop.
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
        internal bool destroyed;

        /// <summary>A new active copy of a GameObject, with a member-wise copy of each component.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is ignored and the clone is always active, while Unity applies
            // the rotation and keeps the original's active state; only a GameObject passes the
            // cast.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            foreach (Component component in source.components.Skip(1))
                copy.Attach(component.Copy());
            return copy;
        }

        /// <summary>Destroys a GameObject at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject can be destroyed here, while Unity also destroys a single
            // component.
            Player.destroyQueue.Add((GameObject)obj);
        }

        public static Object FindObjectOfType(Type type)
        {
            return Player.Live().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool visible;

        /// <summary>Made in the open scene, active, with a Transform.</summary>
        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Attach(new Transform());
            Player.Objects.Add(this);
        }

        public bool activeSelf { get; private set; }
        public Transform transform { get { return (Transform)components[0]; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        /// <summary>
        /// Only the flag changes, while Unity also sends OnEnable or OnDisable to the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour)
                ((MonoBehaviour)component).Call("Awake");
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>Calls the method on every script of this object that has it, as Unity does by name.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no script takes is ignored here, while Unity by default logs a
            // no-receiver error.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                script.Call(methodName, value);
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Player.Live().Where(g => g.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal virtual Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }

        /// <summary>Calls a message by name, public or private, with or without its one argument; an
        /// exception is printed, as Unity's console would show it, and the loop goes on.</summary>
        internal object Call(string name, object value = null)
        {
            string key = GetType().FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
                methods[key] = method = GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            if (method == null)
                return null;
            try
            {
                return method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log("Exception in " + key + ": " + e.InnerException.Message);
                return null;
            }
        }

        public void Invoke(string methodName, float time)
        {
            Player.invokes.Add(Tuple.Create(this, methodName, Player.time + time));
        }

        public bool IsInvoking(string methodName)
        {
            return Player.invokes.Any(i => i.Item1 == this && i.Item2 == methodName);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (Player.Step(routine))
                Player.coroutines.Add(Tuple.Create(this, routine));
        }

        public void StartCoroutine(string methodName, object value)
        {
            StartCoroutine((IEnumerator)Call(methodName, value));
        }
    }
}
