/*
 * Stand-in for the Unity engine's player loop, the stand-in's own class and no Unity API: it holds
 * the scene's objects and, for the host, runs frames with Step, sends sceneLoaded with Loaded once it
 * has built a loaded scene, and clears everything with Reset.
 * A frame: Start once for every script not yet started, FixedUpdate (only while Time.timeScale > 0),
 * Update, the coroutines that are due, then the scaled time advances and due Destroys happen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        static readonly Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();
        static float time;

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                foreach (MonoBehaviour script in Scripts())
                {
                    if (Live(script.gameObject) && started.Add(script))
                        Call(script, "Start");
                }
                if (Time.timeScale > 0)
                {
                    foreach (MonoBehaviour script in Scripts().Where(started.Contains))
                        Call(script, "FixedUpdate");
                }
                foreach (MonoBehaviour script in Scripts().Where(started.Contains))
                    Call(script, "Update");
                foreach (var coroutine in coroutines.ToList())
                {
                    if (coroutine.due > time)
                        continue;
                    coroutines.Remove(coroutine);
                    if (Live(coroutine.owner.gameObject))
                        Run(coroutine.owner, coroutine.routine);
                }
                time += Time.fixedDeltaTime * Time.timeScale;
                foreach (GameObject due in destroys.Where(d => d.Value <= time).Select(d => d.Key).ToList())
                {
                    destroys.Remove(due);
                    objects.Remove(due);
                }
            }
        }

        public static void Reset()
        {
            objects.Clear();
            started.Clear();
            coroutines.Clear();
            destroys.Clear();
            time = 0;
            Time.timeScale = 1f;
        }

        public static void Loaded()
        {
            SceneManager.Loaded();
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(GameObject obj)
        {
            return obj.activeSelf && objects.Contains(obj);
        }

        // Calls a script's message method if it has one; an exception is printed and the frame goes on.
        internal static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo message = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (message == null || !Live(script.gameObject))
                return;
            try
            {
                message.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        // A later call doesn't postpone an earlier one.
        internal static void Destroy(GameObject obj, float t)
        {
            if (!destroys.TryGetValue(obj, out float due) || time + t < due)
                destroys[obj] = time + t;
        }

        internal static void Unload()
        {
            objects.RemoveAll(o => !o.kept);
        }
    }
}
