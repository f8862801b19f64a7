// Plain stand-in for the Unity engine: input, time, log, application, and the host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Space, D, E, Q, R, S, Z, Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    public static class Time
    {
        internal static float frame;

        public static float timeScale = 1f;
        internal static float time;
        public static float deltaTime => frame * timeScale;

        internal static void Advance(float seconds)
        {
            frame = seconds;
            time += deltaTime;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to standard error here, not to Unity's console.
        /// </summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    /// <summary>The host's part: presses and releases keys and runs frames.</summary>
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float until;
        }

        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>The key is down in the next frame and held until released.</summary>
        public static void Press(KeyCode key)
        {
            if (Input.held.Add(key)) Input.down.Add(key);
        }

        /// <summary>The key is up in the next frame.</summary>
        public static void Release(KeyCode key)
        {
            if (Input.held.Remove(key)) Input.up.Add(key);
        }

        /// <summary>Start on new components, FixedUpdate, Update, due coroutines, then the bodies move.</summary>
        public static void Frame(float seconds)
        {
            Time.Advance(seconds);
            foreach (var c in Live().Where(c => !c.started))
            {
                c.started = true;
                c.Call("Start");
            }
            // FixedUpdate runs exactly once per frame here, with Time.deltaTime the frame's scaled
            // length; Unity runs it zero or more times per frame at its fixed step.
            foreach (var c in Live().Where(c => c.started)) c.Call("FixedUpdate");
            foreach (var c in Live().Where(c => c.started)) c.Call("Update");
            foreach (var r in routines.ToArray().Where(r => Time.time >= r.until)) Step(r);
            foreach (var body in Live().OfType<Rigidbody2D>())
            {
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            }
            Input.down.Clear();
            Input.up.Clear();
        }

        /// <summary>The components of active objects, listed now and skipped once destroyed.</summary>
        internal static IEnumerable<Component> Live()
        {
            return GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).ToArray().Where(c => !c.destroyed);
        }

        internal static void Start(MonoBehaviour owner, IEnumerator steps) => Step(new Routine { owner = owner, steps = steps });

        static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.owner.destroyed && r.steps.MoveNext())
            {
                r.until = Time.time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
                routines.Add(r);
            }
        }
    }
}
