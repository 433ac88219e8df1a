// Stand-in for the Unity engine: the player loop that the host runs, a frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Each frame: Start for every new behaviour, FixedUpdate, the physics step, Update, the
    /// coroutines, then the scene loads asked for during the frame. Only active objects of loaded
    /// scenes get messages; a script's exception is written to stderr and the frame goes on.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float until;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs one frame; true when it loaded or unloaded a scene.</summary>
        public static bool Frame()
        {
            foreach (var b in Behaviours())
            {
                Starts(b);
            }
            Broadcast("FixedUpdate");
            Physics2D.Step();
            Broadcast("Update");
            foreach (var r in routines.ToList())
            {
                if (!Live(r.owner))
                {
                    routines.Remove(r);
                }
                else if (Time.time >= r.until)
                {
                    Run(r);
                }
            }
            Time.time += Time.deltaTime;
            Input.EndFrame();
            return SceneManager.Apply();
        }

        /// <summary>Forgets every scene, setting, key and coroutine, as a new run of the game.</summary>
        public static void Reset()
        {
            SceneManager.Reset();
            routines.Clear();
            Physics2D.touching.Clear();
            PlayerPrefs.DeleteAll();
            Input.EndFrame();
            Input.held.Clear();
            Time.time = 0;
            Application.openedURL = null;
            Application.quitting = false;
        }

        /// <summary>The active objects of the loaded scenes, bottom scene first.</summary>
        public static IEnumerable<GameObject> Objects() => SceneManager.loaded.SelectMany(s => s.objects).Where(o => o.activeInHierarchy);

        public static List<MonoBehaviour> Behaviours() => Objects().SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.awoken).ToList();

        static bool Live(MonoBehaviour b) => b.gameObject.scene != null && b.gameObject.scene.isLoaded && b.gameObject.activeInHierarchy;

        /// <summary>Awake for the object and its children once their scene is loaded and they are active.</summary>
        internal static void Awaken(GameObject o)
        {
            if (o.scene == null || !o.scene.isLoaded || !o.activeInHierarchy)
            {
                return;
            }
            foreach (var b in o.GetComponents<MonoBehaviour>().Where(b => !b.awoken))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (var child in o.transform.children.ToList())
            {
                Awaken(child.gameObject);
            }
        }

        static void Starts(MonoBehaviour b)
        {
            if (!b.started && Live(b))
            {
                b.started = true;
                Send(b, "Start");
            }
        }

        static void Broadcast(string message)
        {
            foreach (var b in Behaviours())
            {
                Starts(b);
                Send(b, message);
            }
        }

        /// <summary>Calls the behaviour's method of that name, private ones too, if it has one and is live.</summary>
        public static void Send(MonoBehaviour b, string message, params object[] args)
        {
            if (!messages.TryGetValue((b.GetType(), message), out var method))
            {
                method = messages[(b.GetType(), message)] = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (method != null && Live(b))
            {
                Guard(() => method.Invoke(b, method.GetParameters().Length == 0 ? null : args));
            }
        }

        /// <summary>A script's exception is written to stderr, as Unity's console would show it.</summary>
        public static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
            }
        }

        /// <summary>Runs a coroutine up to its next yield; WaitForSeconds counts in Time.time.</summary>
        internal static void Run(Routine r)
        {
            bool more = false;
            Guard(() => more = r.body.MoveNext());
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.until = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            if (!routines.Contains(r))
            {
                routines.Add(r);
            }
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
