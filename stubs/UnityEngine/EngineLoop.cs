// Stand-in for the Unity engine's player loop (not Unity itself): the frames that the host runs,
// the game clock they advance, Start before a script's first frame, coroutines with
// WaitForSeconds, and delayed Destroy. The host (example/) calls RunFrame, Wait and Reset.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const int iFrameMs = 20;
        internal static long nowMs = 0;
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<long, Object>> toDestroy = new List<KeyValuePair<long, Object>>();

        public static IEnumerable<Transform> Roots { get { return roots.ToArray(); } }

        internal static long ToMs(float seconds)
        {
            return (long)Math.Round(seconds * 1000);
        }

        internal static void DestroyLater(Object obj, float t)
        {
            toDestroy.Add(new KeyValuePair<long, Object>(nowMs + ToMs(t), obj));
        }

        /// <summary>
        /// One frame: the clock moves on, new scripts get Start, due coroutines and destroys run.
        /// </summary>
        public static void RunFrame()
        {
            nowMs += iFrameMs;
            foreach (MonoBehaviour mb in toStart.ToArray())
            {
                if (mb.enabled && mb.gameObject.activeInHierarchy && toStart.Remove(mb))
                {
                    mb.CallMethod("Start", null);
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.resumeMs <= nowMs && coroutines.Contains(c)) c.Step();
            }
            foreach (KeyValuePair<long, Object> pair in toDestroy.ToArray())
            {
                if (pair.Key > nowMs) continue;
                toDestroy.Remove(pair);
                Object.Destroy(pair.Value);
            }
        }

        /// <summary>
        /// Lets game time pass, frame by frame.
        /// </summary>
        public static void Wait(float seconds)
        {
            long end = nowMs + ToMs(seconds);
            while (nowMs < end) RunFrame();
        }

        /// <summary>
        /// Unloads the scene and sets the clock back, before a new scene is built.
        /// </summary>
        public static void Reset()
        {
            foreach (Transform root in roots.ToArray()) Object.Destroy(root.gameObject);
            toStart.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            nowMs = 0;
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal long resumeMs;
        private readonly IEnumerator routine;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            // an iterator method's class is named "<Method>d__N"
            string typeName = routine.GetType().Name;
            methodName = typeName.StartsWith("<") ? typeName.Substring(1, typeName.IndexOf('>') - 1) : typeName;
        }

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                EngineLoop.coroutines.Remove(this);
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeMs = EngineLoop.nowMs + (wait != null ? EngineLoop.ToMs(wait.seconds) : 0);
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
