// Stand-in for the Unity engine, not Unity itself: objects, components and the messages that the
// game's scripts receive, with only the members that they and the start use. Engine.cs runs frames.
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

        public virtual string name { get; set; }

        internal virtual bool alive => !destroyed;

        // A destroyed object counts as false, as `if (oldCar)` expects.
        public static implicit operator bool(Object o) => (object)o != null && o.alive;

        /// <summary>
        /// Destruction takes effect at once here, children first, and the object leaves
        /// Engine.Objects immediately, whereas Unity destroys it at the end of the current frame.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToArray())
                    Destroy(child.gameObject);
                g.destroyed = true;
                g.transform.parent = null;
                Engine.objects.Remove(g);
            }
            else
            {
                o.destroyed = true;
                ((Component)o).gameObject.components.Remove((Component)o);
            }
        }

        public static void DontDestroyOnLoad(Object o)
        {
            (o as GameObject ?? ((Component)o).gameObject).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws when the tag is not defined
        /// in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only Awake is sent on activation here, whereas Unity also sends OnEnable when activating
        /// and OnDisable when deactivating.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (activeInHierarchy)
                Awaken(this);
        }

        // Awake reaches a script once its object is active, as in Unity.
        static void Awaken(GameObject g)
        {
            foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().Where(m => !m.awoken).ToList())
            {
                m.awoken = true;
                m.Message("Awake");
            }
            foreach (Transform child in g.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    Awaken(child.gameObject);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(string className) =>
            AddComponent(typeof(Component).Assembly.GetTypes().First(t => t.Name == className && typeof(Component).IsAssignableFrom(t)));

        Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (transform != null && activeInHierarchy)
                Awaken(this);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Finds a component by its class name or the name of a class that it derives from.
        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c =>
            {
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                    if (t.Name == type)
                        return true;
                return false;
            });
        }

        public void SendMessage(string methodName) => Send(methodName);

        public void SendMessage(string methodName, object value) => Send(methodName, value);

        /// <summary>
        /// A missing receiver is only logged here, whereas Unity's default SendMessage reports it
        /// as an error.
        /// </summary>
        void Send(string methodName, params object[] args)
        {
            if (!Broadcast(methodName, args))
                Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
        }

        // Sends a message to every script on this object; returns whether one of them has it.
        internal bool Broadcast(string methodName, params object[] args)
        {
            bool received = false;
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
                received |= m.Message(methodName, args);
            return received;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal override bool alive => !destroyed && !gameObject.destroyed;

        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, null, time, -1);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.Schedule(this, methodName, null, time, repeatRate);

        public void CancelInvoke() => Engine.Cancel(this, null);

        public void CancelInvoke(string methodName) => Engine.Cancel(this, methodName);

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

        public void StopAllCoroutines() => Engine.Cancel(this, null, true);

        // Calls a message by name, private or not, as the engine does; an exception is logged and
        // play goes on. Returns whether this script has the method.
        internal bool Message(string method, params object[] args)
        {
            string key = GetType().FullName + "." + method + "/" + args.Length;
            if (!methods.TryGetValue(key, out MethodInfo found))
            {
                for (Type t = GetType(); found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                methods[key] = found;
            }
            if (found == null)
                return false;
            try
            {
                found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + " in " + GetType().Name + "." + method + ": " + e.Message);
            }
            return true;
        }
    }

    // Children follow their parent's position; rotation and scale are not inherited.
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 localPosition, angles;

        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = angles };
            set => eulerAngles = value.eulerAngles;
        }

        static float Wrap(float degrees) => ((degrees % 360) + 360) % 360;

        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

        // Turns yaw and pitch so that the forward axis (z) points at the target.
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
            eulerAngles = new Vector3((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
    }
}
