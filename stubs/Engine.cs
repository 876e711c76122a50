// Stand-in for the Unity engine: the frame loop, time and input that the example and the tests drive.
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
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingScene;
        internal static double elapsed;
        static int frame;
        static GameObject clicked;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// An Invoke (a method name) or a coroutine, with the frame and scaled time it waits for.
        /// </summary>
        internal class Routine
        {
            public readonly MonoBehaviour owner;
            public readonly string method;
            public readonly IEnumerator body;
            public double due;
            public int after;

            public Routine(MonoBehaviour owner, string method, double due)
            {
                this.owner = owner;
                this.method = method;
                this.due = due;
            }

            public Routine(MonoBehaviour owner, IEnumerator body)
            {
                this.owner = owner;
                this.body = body;
            }
        }

        /// <summary>
        /// Whether the given scaled time has come, allowing for float steps.
        /// </summary>
        static bool Due(double time)
        {
            return elapsed + 1e-5 >= time;
        }

        /// <summary>
        /// An empty world, with time and input as at start.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            pendingScene = null;
            elapsed = 0;
            frame = 0;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            Time.realtimeSinceStartup = 0f;
            Input.Next(new KeyCode[0]);
            Input.Next(new KeyCode[0]);
            Physics2D.contacts.Clear();
            SceneManager.Reset();
        }

        /// <summary>
        /// One frame of 1/60 s with the given keys held.
        /// </summary>
        public static void Frame(params KeyCode[] held)
        {
            frame++;
            Input.Next(held);
            // Each frame lasts exactly 1/60 s scaled by timeScale, unlike Unity, where deltaTime
            // follows the measured time of the frame.
            Time.deltaTime = Time.timeScale / 60f;
            // This counts frames at 60 per second, unlike Unity, where realtimeSinceStartup reads
            // the real clock.
            Time.realtimeSinceStartup = frame / 60f;
            elapsed += Time.deltaTime;

            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start", null);
                    again = true;
                }
            }
            Physics2D.Step(Time.deltaTime);
            if (clicked)
            {
                clicked.SendMessage("OnMouseUpAsButton");
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
            {
                if (Live(behaviour))
                {
                    Send(behaviour, "Update", null);
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (!routine.owner)
                {
                    routines.Remove(routine);
                }
                else if (frame >= routine.after && Due(routine.due))
                {
                    if (routine.body == null)
                    {
                        routines.Remove(routine);
                        Send(routine.owner, routine.method, null);
                    }
                    else if (!Step(routine))
                    {
                        routines.Remove(routine);
                    }
                }
            }
            foreach (GameObject due in objects.Where(o => Due(o.destroyAt)).ToArray())
            {
                Object.Destroy(due);
            }
            objects.RemoveAll(o => o.destroyed);
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                SceneManager.Load(scene);
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield; false once it has finished.
        /// </summary>
        internal static bool Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return false;
            }
            routine.after = frame + 1;
            // Any yielded value other than WaitForSeconds just waits one frame here, unlike Unity,
            // which waits for a yielded nested coroutine or WaitUntil to finish.
            routine.due = routine.body.Current is WaitForSeconds wait ? elapsed + wait.seconds : 0;
            return true;
        }

        /// <summary>
        /// One frame in which the target gets OnMouseUpAsButton, after physics and before Update.
        /// </summary>
        public static void Click(GameObject target)
        {
            clicked = target;
            Frame();
            clicked = null;
        }

        /// <summary>
        /// The objects in the scene that are active and not destroyed.
        /// </summary>
        public static IEnumerable<GameObject> Active()
        {
            return objects.Where(o => o.live);
        }

        static bool Live(Component component)
        {
            return !component.destroyed && component.gameObject.live;
        }

        internal static List<MonoBehaviour> Behaviours()
        {
            return Active().SelectMany(o => o.components).OfType<MonoBehaviour>().Where(Live).ToList();
        }

        internal static void Awake(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Send(component, "Awake", null);
            }
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, name)] = method;
            }
            return method;
        }

        /// <summary>
        /// Calls a message by name on a behaviour, private ones too; what it throws is printed and
        /// the frame goes on.
        /// </summary>
        internal static void Send(Component component, string name, object argument)
        {
            MethodInfo method = component is MonoBehaviour ? Method(component.GetType(), name) : null;
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime { get; internal set; }

        /// <summary>
        /// Adds 1/60 each frame whatever the time scale.
        /// </summary>
        public static float realtimeSinceStartup { get; internal set; }
    }

    /// <summary>
    /// Only a few keys, numbered from zero in order, unlike Unity's KeyCode, which has many more
    /// keys with other values.
    /// </summary>
    public enum KeyCode
    {
        None,
        A,
        D,
        E,
        M,
        N,
        Q,
        W,
        UpArrow,
        RightArrow,
        LeftArrow,
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> before = new HashSet<KeyCode>();

        internal static void Next(KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !before.Contains(key);
        }

        /// <summary>
        /// "Horizontal": -1 for LeftArrow or A, +1 for RightArrow or D, 0 for both or none.
        /// </summary>
        public static float GetAxisRaw(string axisName)
        {
            float right = GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1f : 0f;
            float left = GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1f : 0f;
            return right - left;
        }

        public static float GetAxis(string axisName)
        {
            // This returns the raw value, unlike Unity's GetAxis, which smooths toward it over
            // several frames.
            return GetAxisRaw(axisName);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
