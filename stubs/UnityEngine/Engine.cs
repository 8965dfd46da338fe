// A plain stand-in for the game engine's player loop, not the engine itself: the current scene,
// its clock, coroutines and repeating calls, run as the start drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Builders of the scenes by name, set by the start; LoadScene runs one of them.
        /// </summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>
        /// The objects of the current scene, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static string pendingScene;
        static double now;
        static readonly List<Timer> timers = new List<Timer>();

        class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public IEnumerator routine;
            public string method;
            public float rate;
        }

        /// <summary>
        /// One frame: Update on the behaviours of active objects, then the coroutines and
        /// repeating calls that are due, then a scene that was asked for replaces this one.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            now += deltaTime;
            foreach (var behaviour in Behaviours().Where(b => b.gameObject.activeInHierarchy))
            {
                Send(behaviour, "Update");
            }
            foreach (var timer in timers.Where(t => t.due <= now + 1e-6).ToList())
            {
                if (timer.routine != null)
                {
                    timers.Remove(timer);
                    Step(timer.owner, timer.routine);
                }
                else
                {
                    timer.due += timer.rate;
                    Send(timer.owner, timer.method);
                }
            }
            LoadPending();
        }

        /// <summary>
        /// Builds the scene asked for by SceneManager.LoadScene, dropping the old one with its
        /// coroutines and repeating calls, then runs Awake on every behaviour and Start on every one.
        /// </summary>
        public static void LoadPending()
        {
            if (pendingScene == null)
            {
                return;
            }
            var scene = Scenes[pendingScene];
            pendingScene = null;
            Objects.Clear();
            timers.Clear();
            scene();
            var behaviours = Behaviours();
            behaviours.ForEach(b => Send(b, "Awake"));
            behaviours.ForEach(b => Send(b, "Start"));
        }

        /// <summary>
        /// Runs a script's code as the engine does: an exception is printed and the game goes on.
        /// </summary>
        public static void Call(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
        {
            timers.Add(new Timer { owner = owner, due = now + time, method = method, rate = rate });
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            timers.RemoveAll(t => t.owner == owner && t.routine != null);
        }

        /// <summary>
        /// Runs a coroutine to its next yield and has it resume when that yield is over.
        /// </summary>
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            bool more = false;
            Call(() => more = routine.MoveNext());
            if (more)
            {
                var wait = routine.Current as WaitForSeconds;
                timers.Add(new Timer { owner = owner, due = now + (wait == null ? 0 : wait.seconds), routine = routine });
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Objects.SelectMany(o => o.Components).OfType<MonoBehaviour>().ToList();
        }

        static void Send(MonoBehaviour behaviour, string method)
        {
            var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (found != null)
            {
                Call(() => found.Invoke(behaviour, null));
            }
        }
    }
}
