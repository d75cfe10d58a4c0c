// Stand-in for the Unity engine: the player's frame loop, and the host's side of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the loaded scene one frame of 0.02 s at a time, as Unity's player does. A host registers
    /// what each scene holds by build index, loads one and plays frames with keys held.
    /// </summary>
    public static class Player
    {
        public const float deltaTime = 0.02f;
        private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        private static readonly List<(IEnumerator routine, double at)> routines = new List<(IEnumerator, double)>();
        private static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        private static double time;
        internal static int next = -1;

        public static int buildIndex { get; private set; }
        public static bool quit { get; internal set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Register(int buildIndex, Action build) => scenes[buildIndex] = build;

        /// <summary>
        /// Drops the scene's objects, coroutines and contacts and builds the scene registered for the
        /// index; an index with nothing registered loads an empty scene.
        /// </summary>
        public static void Load(int index)
        {
            objects.Clear();
            destroyed.Clear();
            routines.Clear();
            contacts.Clear();
            time = 0;
            buildIndex = index;
            if (scenes.TryGetValue(index, out Action build))
                build();
            foreach (MonoBehaviour script in Scripts())
                Awake(script);
        }

        /// <summary>
        /// One frame with these keys held; they go down in it.
        /// </summary>
        public static void Frame(params KeyCode[] keys) => Frame(keys, true);

        /// <summary>
        /// Holds these keys for that long, at least one frame; they go down in its first frame.
        /// </summary>
        public static void Run(float seconds, params KeyCode[] keys)
        {
            for (int i = 0; i == 0 || i < Math.Round(seconds / deltaTime); i++)
                Frame(keys, i == 0);
        }

        private static void Frame(KeyCode[] keys, bool press)
        {
            Input.down = press ? new HashSet<KeyCode>(keys) : new HashSet<KeyCode>();
            Input.held = new HashSet<KeyCode>(keys);
            time += deltaTime;
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour script in scripts)
            {
                Awake(script);
                if (!script.started && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
                Send(script, "FixedUpdate");
            Physics();
            foreach (MonoBehaviour script in scripts)
                Send(script, "Update");
            foreach (var waiting in routines.Where(r => r.at <= time + 1e-6).ToList())
            {
                routines.Remove(waiting);
                Resume(waiting.routine);
            }
            foreach (Object gone in destroyed)
                objects.RemoveAll(o => Under(o, gone));
            destroyed.Clear();
            if (next >= 0)
            {
                int index = next;
                next = -1;
                Load(index);
            }
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        /// <summary>
        /// Gravity and velocity move each body; two boxes, one a trigger, that begin to overlap
        /// send OnTriggerEnter2D to the scripts on both objects.
        /// </summary>
        private static void Physics()
        {
            foreach (Rigidbody2D body in Active<Rigidbody2D>())
            {
                body.velocity.y -= 9.81f * body.gravityScale * deltaTime;
                body.position += body.velocity * deltaTime;
            }
            List<Collider2D> colliders = Active<Collider2D>();
            var touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Vector3 d = a.transform.position - b.transform.position;
                    if ((a.isTrigger || b.isTrigger) && Math.Abs(d.x) < (a.size.x + b.size.x) / 2 && Math.Abs(d.y) < (a.size.y + b.size.y) / 2)
                        touching.Add((a, b));
                }
            foreach (var (a, b) in touching.Except(contacts).ToList())
            {
                foreach (MonoBehaviour script in a.gameObject.components.OfType<MonoBehaviour>())
                    Send(script, "OnTriggerEnter2D", b);
                foreach (MonoBehaviour script in b.gameObject.components.OfType<MonoBehaviour>())
                    Send(script, "OnTriggerEnter2D", a);
            }
            contacts = touching;
        }

        private static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        private static List<T> Active<T>() where T : Component =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        private static bool Under(GameObject o, Object gone) =>
            o == gone || o.transform.parent != null && Under(o.transform.parent.gameObject, gone);

        private static void Awake(MonoBehaviour script)
        {
            if (!script.awoken && script.gameObject.activeInHierarchy)
            {
                script.awoken = true;
                Send(script, "Awake");
            }
        }

        /// <summary>
        /// Finds the message by name, private or public, as Unity does.
        /// </summary>
        private static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && script.gameObject.activeInHierarchy)
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
