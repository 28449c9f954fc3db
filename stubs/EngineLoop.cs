// Stand-in for the Unity engine's player loop: the stand-in's own class, not a Unity API. It loads the
// scenes that the host registers, runs frames (Start, Update, LateUpdate of every active script, found
// by reflection as Unity finds them) and steps the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        class Routine
        {
            public IEnumerator body;
            public double wake;
        }

        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();

        // Scaled seconds since the engine started: frame seconds x Time.timeScale, added up.
        static double clock;
        static int? pendingLoad;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void RegisterScene(int index, Action build)
        {
            builders[index] = build;
        }

        /// <summary>
        /// Drops the loaded scene's objects and coroutines and builds scene index. Its scripts start
        /// on the next frame.
        /// </summary>
        public static void LoadScene(int index)
        {
            objects.Clear();
            started.Clear();
            routines.Clear();
            builders[index]();
        }

        public static void Frame(float seconds)
        {
            clock += seconds * Time.timeScale;
            List<MonoBehaviour> scripts = ActiveScripts();
            // A script whose object another script's Start activates starts in this frame too.
            for (List<MonoBehaviour> starting; (starting = scripts.Where(started.Add).ToList()).Count > 0; scripts = ActiveScripts())
            {
                foreach (MonoBehaviour script in starting)
                {
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "Update");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "LateUpdate");
            }
            Step(routine => routine.body.Current is WaitForSeconds && clock >= routine.wake);
            Step(routine => routine.body.Current is WaitForEndOfFrame);
            if (pendingLoad is int index)
            {
                pendingLoad = null;
                LoadScene(index);
            }
        }

        static List<MonoBehaviour> ActiveScripts()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void Add(GameObject gameObject)
        {
            objects.Add(gameObject);
        }

        internal static void RequestLoad(int index)
        {
            pendingLoad = index;
        }

        // Runs the body at once up to its first yield.
        internal static void StartCoroutine(IEnumerator body)
        {
            Routine routine = new Routine { body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
            }
            else if (routine.body.Current is WaitForSeconds wait)
            {
                routine.wake = clock + wait.seconds;
            }
        }

        static void Step(Func<Routine, bool> due)
        {
            foreach (Routine routine in routines.Where(due).ToList())
            {
                Advance(routine);
            }
        }

        static void Call(MonoBehaviour script, string message)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
