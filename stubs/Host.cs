// A plain stand-in of Unity for running the game's scripts here; it is not Unity.
// The host's own part, which the scripts never call: Unity's object list, its clock and frames,
// the player's mouse and clicks, and what a host reads back (the scene loaded, a quit).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string methodName, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
        internal static double time;

        public static string LoadedScene { get; internal set; }
        public static bool QuitAsked { get; internal set; }

        // Unloads every object and pending call, and forgets the scene loaded and the quit.
        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            LoadedScene = null;
            QuitAsked = false;
        }

        // Plays one frame, seconds after the last: Start once before a behaviour's first Update,
        // Update on active objects, then the Invoke calls and coroutines that are due.
        public static void Frame(float seconds = 0f, bool leftClick = false)
        {
            time += seconds;
            Input.leftButtonDown = leftClick;
            var behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (var behaviour in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy))
                behaviour.Call("Update");
            Input.leftButtonDown = false;

            foreach (var invoke in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(invoke);
                invoke.owner.Call(invoke.methodName);
            }
            // A coroutine stops with its object.
            foreach (var coroutine in coroutines.Where(c => c.due <= time).ToList())
            {
                coroutines.Remove(coroutine);
                if (coroutine.owner.gameObject.activeInHierarchy) Resume(coroutine.owner, coroutine.routine);
            }
        }

        // Sends OnMouseDown, OnMouseDrag or OnMouseUp to an object, as Unity does to the object under
        // the mouse, with the mouse at screenPoint.
        public static void Mouse(GameObject target, string message, Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
                behaviour.Call(message);
        }

        public static void Click(Button button)
        {
            if (button.gameObject.activeInHierarchy && button.interactable) button.onClick.Invoke();
        }

        internal static void Awake(GameObject gameObject)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((owner, routine, routine.Current is WaitForSeconds wait ? time + wait.seconds : time));
        }
    }
}
