// Stand-in for the Unity engine's player loop, the host's part: Awake, Start and Update, Invoke and
// InvokeRepeating, and coroutines, run in frames of 1/60 s by Step. Not a rebuild of the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public long due, every;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public long due;
        }

        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // The clock counts frames, so whole seconds land exactly.
        static long frame;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();

        static long Frames(float seconds) => (long)Math.Round(seconds * 60);

        // Runs frames of 1/60 s for that many seconds: Start once before the first Update of each
        // component active in the hierarchy, then Update, then the invokes and coroutines that are due.
        public static void Step(float seconds)
        {
            for (long last = frame + Frames(seconds); frame < last;)
            {
                frame++;
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (behaviour.awoken && !behaviour.started && behaviour.gameObject.activeInHierarchy)
                    {
                        behaviour.started = true;
                        Send(behaviour, "Start", new object[0]);
                    }
                }
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                    {
                        Send(behaviour, "Update", new object[0]);
                    }
                }
                foreach (Invocation invoke in invokes.ToArray())
                {
                    if (invoke.due <= frame && invokes.Contains(invoke))
                    {
                        if (invoke.every > 0) invoke.due += invoke.every;
                        else invokes.Remove(invoke);
                        Send(invoke.owner, invoke.method, new object[0]);
                    }
                }
                foreach (Routine routine in routines.ToArray())
                {
                    // As in Unity, a coroutine stops with its object's deactivation.
                    if (routine.due <= frame && routines.Remove(routine) && routine.owner.gameObject.activeInHierarchy)
                    {
                        Resume(routine);
                    }
                }
            }
        }

        // Drops every object with its pending invokes and coroutines.
        internal static void Clear()
        {
            behaviours.Clear();
            invokes.Clear();
            routines.Clear();
        }

        // Awake runs once, when a component first is active in the hierarchy.
        internal static void Wake()
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    Send(behaviour, "Awake", new object[0]);
                }
            }
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float repeatRate)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = frame + Frames(time), every = Frames(repeatRate) });
        }

        // Runs the coroutine up to its next yield; WaitForSeconds waits by the clock, anything else
        // (a finished WWW among them) until the next frame.
        internal static void Resume(Routine routine)
        {
            try
            {
                if (!routine.steps.MoveNext()) return;
            }
            catch (Exception error)
            {
                Console.WriteLine(error);
                return;
            }
            routine.due = frame + (routine.steps.Current is WaitForSeconds wait ? Frames(wait.seconds) : 1);
            routines.Add(routine);
        }

        // Calls the method of that name and argument count, public or not; an exception from the
        // script is written out and the frame goes on, as in Unity.
        internal static bool Send(MonoBehaviour target, string method, object[] args)
        {
            foreach (MethodInfo member in target.GetType().GetMethods(Members))
            {
                ParameterInfo[] parameters = member.GetParameters();
                if (member.Name != method || parameters.Length != args.Length) continue;
                if (args.Length == 1 && !parameters[0].ParameterType.IsInstanceOfType(args[0]))
                {
                    args = new[] { Convert.ChangeType(args[0], parameters[0].ParameterType) };
                }
                try
                {
                    member.Invoke(target, args);
                }
                catch (TargetInvocationException error)
                {
                    Console.WriteLine(error.InnerException);
                }
                return true;
            }
            return false;
        }
    }
}
