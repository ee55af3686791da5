// Stand-in for the Unity engine's player loop and its static services. Host holds the handles with
// which the example and the tests play the engine's part: run frames, set the pointer and clear the
// scene. The screen is 640 x 960 pixels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameStep = 1 / 60f;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wakeAt;
            public int frame;
        }

        internal static List<(MonoBehaviour owner, string name, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<Routine> routines = new List<Routine>();
        static int frameCount;

        public static void Pointer(float x, float y, bool down)
        {
            Input.mousePosition = new Vector3(x, y);
            Input.buttonDown = down;
        }

        /// <summary>
        /// Runs a coroutine to its next yield; what it yields says when it goes on.
        /// </summary>
        internal static bool Step(Routine r)
        {
            r.frame = frameCount;
            if (!r.body.MoveNext())
            {
                return false;
            }
            r.wakeAt = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            return true;
        }

        /// <summary>
        /// One frame: Start for components that have not started, Update, due Invokes, coroutines.
        /// </summary>
        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = FrameStep;
            Time.time += FrameStep;
            MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled).ToArray();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                b.Send("Start");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b && b.gameObject.activeInHierarchy))
            {
                b.Send("Update");
            }
            foreach (var call in invokes.Where(c => c.due <= Time.time).ToArray())
            {
                invokes.Remove(call);
                if (call.owner)
                {
                    call.owner.Send(call.name);
                }
            }
            foreach (Routine r in routines.ToArray())
            {
                if (!r.owner || (routines.Contains(r) && r.frame < frameCount && r.wakeAt <= Time.time && !Step(r)))
                {
                    routines.Remove(r);
                }
            }
        }

        public static void Run(float seconds)
        {
            for (float end = Time.time + seconds; Time.time < end;)
            {
                Frame();
            }
        }

        public static void Clear()
        {
            foreach (GameObject g in GameObject.all.Where(g => g.transform.parent == null).ToArray())
            {
                Object.Destroy(g);
            }
            invokes.Clear();
            routines.Clear();
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width => 640;
        public static int height => 960;
    }

    public static class Input
    {
        internal static bool buttonDown;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// Only button 0 can be down here, unlike Unity, which also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && buttonDown;
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Gives the machine name here, unlike Unity, which gives an identifier of the device.
        /// </summary>
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Returns any Camera, unlike Unity, which returns the first enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault();
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored here, unlike Unity, which adds the required component along with the
        /// script.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
