// Stand-in for the Unity engine: its own part (the build's scene list, the frame, a player's mouse
// and keys) and the static services the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// The build's scenes by index: each name with the code that makes its objects.
        /// </summary>
        public static readonly List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>>();

        internal static readonly object NoMethod = new object();

        private class Coroutine
        {
            public MonoBehaviour Owner;
            public IEnumerator Routine;
            public float Wait;
        }

        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();

        /// <summary>
        /// True once Application.Quit has run.
        /// </summary>
        public static bool Ended { get; internal set; }

        /// <summary>
        /// Calls the method, private ones too, that takes as many arguments as given.
        /// </summary>
        internal static object Call(object target, string method, object value)
        {
            var count = value == null ? 0 : 1;
            var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == count);
            return m == null ? NoMethod : m.Invoke(target, value == null ? null : new[] { value });
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            _coroutines.Remove(_coroutines.Find(c => c.Routine == routine));
            if (routine.MoveNext())
            {
                var wait = routine.Current as WaitForSeconds;
                _coroutines.Add(new Coroutine { Owner = owner, Routine = routine, Wait = wait == null ? 0 : wait.seconds });
            }
        }

        /// <summary>
        /// One frame of the given length: Start the new behaviours, Update the active ones, resume
        /// the coroutines whose wait is over, and Start what they made; the key is held down for
        /// this frame.
        /// </summary>
        public static void Frame(float seconds, KeyCode key = KeyCode.None)
        {
            Time.deltaTime = seconds;
            Input.key = key;
            StartNew();
            foreach (var b in Behaviours().Where(b => b.started))
            {
                if (Live(b))
                {
                    Call(b, "Update", null);
                }
            }
            foreach (var c in _coroutines.ToList())
            {
                c.Wait -= seconds;
                if (!c.Owner)
                {
                    _coroutines.Remove(c);
                }
                else if (c.Wait <= 0.0001f)
                {
                    Step(c.Owner, c.Routine);
                }
            }
            Input.key = KeyCode.None;
            StartNew();
        }

        /// <summary>
        /// Starts what is new, a scene loaded by a Start too, so that it is ready for the next input.
        /// </summary>
        private static void StartNew()
        {
            List<MonoBehaviour> fresh;
            while ((fresh = Behaviours().Where(b => !b.started && Live(b)).ToList()).Count > 0)
            {
                foreach (var b in fresh.Where(Live))
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return GameObject.all.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        private static bool Live(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.Active;
        }

        /// <summary>
        /// A player's mouse: press on the object, move by dx, release. The events reach it only
        /// while its collider, where it has one, is enabled.
        /// </summary>
        public static void Press(GameObject o)
        {
            Input.mousePosition = o.transform.position;
            Mouse(o, "OnMouseDown");
        }

        public static void Drag(GameObject o, float dx)
        {
            Input.mousePosition.x += dx;
            Mouse(o, "OnMouseDrag");
        }

        public static void Release(GameObject o)
        {
            Mouse(o, "OnMouseUp");
        }

        private static void Mouse(GameObject o, string method)
        {
            var collider = o.GetComponent<BoxCollider2D>();
            if (collider == null || collider.enabled)
            {
                o.Send(method, null);
            }
        }
    }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>
        /// Destroys the loaded objects but those kept, then makes scene index.
        /// </summary>
        public static void LoadLevel(int index)
        {
            foreach (var o in GameObject.all.Where(o => !o.kept).ToList())
            {
                Object.Destroy(o);
            }
            loadedLevelName = Engine.Scenes[index].Key;
            Console.WriteLine("scene " + index + " " + loadedLevelName);
            Engine.Scenes[index].Value();
        }

        public static void Quit()
        {
            PlayerPrefs.Save();
            Console.WriteLine("application quit");
            Engine.Ended = true;
        }
    }

    /// <summary>
    /// Kept in a plain text file in the working folder, one key=value a line.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";

        private static Dictionary<string, int> _prefs;

        private static Dictionary<string, int> Prefs
        {
            get
            {
                return _prefs ?? (_prefs = File.Exists(FileName)
                    ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>());
            }
        }

        public static int GetInt(string key)
        {
            int value;
            return Prefs.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value;
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        internal static KeyCode key;

        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode k)
        {
            return key == k && k != KeyCode.None;
        }
    }

    /// <summary>
    /// Screen units are world units here.
    /// </summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}
