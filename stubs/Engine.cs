// Stand-in for the engine's player loop, for the host that plays the engine's part (player/): it
// keeps the scene's objects, takes the input of the next frame and runs frames. Each frame: the
// input, then click delivery, then Start, then Update, then one step of every running coroutine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frame;
        internal static KeyCode keyDown;
        internal static Vector3 mouse;
        internal static bool mouseHeld, mouseWasHeld, quit;

        static readonly List<Selectable> clicks = new List<Selectable>();
        static KeyCode nextKey;
        static Vector3 nextMouse;
        static bool nextHeld;

        /// <summary>Receives each line the scripts log, and each exception they throw.</summary>
        public static Action<string> Logged;

        /// <summary>The exceptions the scripts threw; like the engine, a frame goes on after one.</summary>
        public static readonly List<string> Errors = new List<string>();

        /// <summary>Set once Application.Quit has been called.</summary>
        public static bool HasQuit => quit;

        public static IEnumerable<GameObject> Objects => objects.Where(o => o);

        /// <summary>Forgets the scene: its objects count as destroyed from now on.</summary>
        public static void Reset()
        {
            foreach (var o in objects)
                Object.Destroy(o);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            clicks.Clear();
            Errors.Clear();
            Logged = null;
            frame = 0;
            keyDown = nextKey = KeyCode.None;
            mouse = nextMouse = new Vector3();
            mouseHeld = mouseWasHeld = nextHeld = quit = false;
        }

        /// <summary>A click on the button or toggle, delivered in the next frame.</summary>
        public static void Click(Selectable target) => clicks.Add(target);

        /// <summary>The key is down in the next frame.</summary>
        public static void Key(KeyCode key) => nextKey = key;

        /// <summary>From the next frame on, the pointer is there with the left button held or not.</summary>
        public static void Mouse(Vector3 position, bool held)
        {
            nextMouse = position;
            nextHeld = held;
        }

        public static void RunFrame()
        {
            frame++;
            keyDown = nextKey;
            nextKey = KeyCode.None;
            mouse = nextMouse;
            mouseWasHeld = mouseHeld;
            mouseHeld = nextHeld;

            var delivered = clicks.ToList();
            clicks.Clear();
            foreach (var s in delivered.Where(s => s && s.gameObject.activeInHierarchy && s.interactable))
                Guard(s.name + " click", s.Press);

            foreach (var b in behaviours.ToList().Where(b => b && !b.started && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in behaviours.ToList().Where(b => b && b.started && b.gameObject.activeInHierarchy))
                Call(b, "Update");

            foreach (var c in coroutines.Where(c => c.startFrame < frame).ToList())
            {
                var running = false;
                Guard("coroutine", () => running = c.routine.MoveNext());
                if (!running)
                    coroutines.Remove(c);
            }
        }

        internal static void Log(string line) => Logged?.Invoke(line);

        static void Call(MonoBehaviour b, string method)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m != null)
                Guard(b.GetType().Name + "." + method, () => m.Invoke(b, null));
        }

        static void Guard(string where, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException t ? t.InnerException : e;
                var line = $"{inner.GetType().Name} in {where}: {inner.Message}";
                Errors.Add(line);
                Log(line);
            }
        }
    }
}
