// Stand-in for the Unity engine: objects, components and behaviours of the loaded scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// Destroy here takes only a GameObject and removes it at once, unlike Unity, which also
        /// destroys components and does so after the current frame's updates.
        /// </summary>
        public static void Destroy(Object o)
        {
            var go = (GameObject)o;
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            GameObject.all.Remove(go);
        }

        public static void DontDestroyOnLoad(Object o)
        {
            ((GameObject)o).kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.all.Where(o => o.Active).SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        internal bool kept;

        private bool _active = true;

        /// <summary>
        /// Any tag can be set in this stub, unlike Unity, which throws for a tag that is not
        /// defined.
        /// </summary>
        public string tag;

        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        internal bool Active
        {
            get { return _active && !destroyed && (transform.parent == null || transform.parent.gameObject.Active); }
        }

        /// <summary>
        /// Changing the active state here calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            _active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { name = name, gameObject = this };
            components.Add(c);
            Engine.Call(c, "Awake", null);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(o => o.Active && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return all.FirstOrDefault(o => o.Active && o.tag == tag);
        }

        /// <summary>
        /// Calls the method on each behaviour of this object; says so when none has it.
        /// </summary>
        public void SendMessage(string method, object value = null)
        {
            if (!Send(method, value))
            {
                System.Console.WriteLine("SendMessage " + method + " has no receiver");
            }
        }

        internal bool Send(string method, object value)
        {
            var received = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                received |= Engine.Call(b, method, value) != Engine.NoMethod;
            }
            return received;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        internal Transform parent;

        private readonly List<Transform> _children = new List<Transform>();

        public Vector3 position;

        public int childCount
        {
            get { return _children.Count; }
        }

        public void SetParent(Transform p)
        {
            parent?._children.Remove(this);
            parent = p;
            p?._children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return _children[index];
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Runs the named IEnumerator method up to its first yield; the frames resume it.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            Engine.Step(this, (IEnumerator)Engine.Call(this, methodName, null));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
