// The stand-in's own player loop, not Unity's API: runs the scripts frame by frame, loads the scenes
// that a callback fills, and takes the input queued for the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        const BindingFlags AnyAccess = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Routine> coroutines = new List<Routine>();
        internal static string[] scenes;
        internal static string nextScene;
        private static Action<string> fill;
        private static Vector2? nextClick;
        private static KeyCode? nextKey;
        private static Touch[] nextTouches = new Touch[0];

        /// <summary>What GUI drew in the last frame, a line each: kind, style or texture, text, screen rect.</summary>
        public static readonly List<string> drawn = new List<string>();

        /// <summary>Set once a script has called Application.Quit.</summary>
        public static bool quit;

        /// <summary>Every live object, active or not, in the order it was made.</summary>
        public static IEnumerable<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>Clears the engine, then fills the first scene: sceneNames are in build order.</summary>
        public static void Start(string[] sceneNames, Action<string> fillScene)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                Remove(gameObject);
            }
            doomed.Clear();
            coroutines.Clear();
            drawn.Clear();
            scenes = sceneNames;
            fill = fillScene;
            nextScene = null;
            quit = false;
            Time.time = 0;
            Time.timeScale = 1;
            Screen.width = 1024;
            Screen.height = 768;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Input.multiTouchEnabled = false;
            Application.loadedLevel = 0;
            fill(scenes[0]);
        }

        /// <summary>A click for the next frame, in screen pixels with the origin top-left.</summary>
        public static void Click(Vector2 point)
        {
            nextClick = point;
        }

        public static void Key(KeyCode key)
        {
            nextKey = key;
        }

        public static void Touches(params Touch[] touches)
        {
            nextTouches = touches;
        }

        public static void Frame()
        {
            // Each frame advances a fixed timeScale/60 seconds, so at timeScale 1 sixty frames
            // make one second, whatever the real time; Unity measures the real frame time instead.
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            GUI.click = nextClick;
            Input.key = nextKey;
            // Without multi-touch, only the first finger counts, as on a device.
            Input.touches = Input.multiTouchEnabled || nextTouches.Length < 2 ? nextTouches : new[] { nextTouches[0] };
            nextClick = null;
            nextKey = null;
            nextTouches = new Touch[0];
            drawn.Clear();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                // Awake and Main wait for the next frame after the script is added, unlike Unity,
                // which calls Awake as AddComponent or a scene load creates the script.
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                    // UnityScript's compiled scripts run Main after Awake.
                    Call(behaviour, "Main");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.awoken && behaviour.enabled && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.enabled)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Routine routine in coroutines.ToArray())
            {
                if (!routine.owner || !routine.owner.gameObject.activeInHierarchy || Time.time >= routine.resumeAt && !Advance(routine))
                {
                    coroutines.Remove(routine);
                }
            }
            // OnGUI runs once a frame here; Unity calls it several times a frame, once for each
            // GUI event such as layout and repaint.
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.enabled)
                {
                    Call(behaviour, "OnGUI");
                }
            }
            GUI.click = null;
            Input.key = null;
            Input.touches = new Touch[0];
            foreach (Object obj in doomed.ToArray())
            {
                Remove(obj);
            }
            doomed.Clear();
            if (nextScene != null)
            {
                Load(nextScene);
            }
        }

        static void Load(string scene)
        {
            nextScene = null;
            int index = Array.IndexOf(scenes, scene);
            if (index < 0)
            {
                Debug.Log("Scene '" + scene + "' is not in the build");
                return;
            }
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (!gameObject.kept && gameObject.transform.parent is null)
                {
                    Remove(gameObject);
                }
            }
            Application.loadedLevel = index;
            fill(scene);
        }

        static void Remove(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                objects.Remove(gameObject);
                gameObject.transform.parent = null;
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    Remove(child.gameObject);
                }
                gameObject.components.ForEach(c => c.destroyed = true);
            }
            else
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
        }

        /// <summary>The behaviours of live, active objects, each checked as it is reached.</summary>
        static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    if (component is MonoBehaviour behaviour && gameObject.activeInHierarchy && !doomed.Contains(gameObject) && !doomed.Contains(component))
                    {
                        yield return behaviour;
                    }
                }
            }
        }

        /// <summary>Calls a method without parameters, whatever its access; false when there is none.
        /// An exception from the script is printed and the frame goes on, as Unity logs it.</summary>
        internal static bool Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, AnyAccess, null, Type.EmptyTypes, null);
            if (info == null)
            {
                return false;
            }
            try
            {
                info.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Report(behaviour, method, e.InnerException);
            }
            return true;
        }

        static void Report(MonoBehaviour behaviour, string method, Exception e)
        {
            Debug.Log(e.GetType().Name + " in " + behaviour.GetType().Name + "." + method + ": " + e.Message);
        }

        internal static void StartCoroutine(MonoBehaviour owner, string method)
        {
            MethodInfo info = owner.GetType().GetMethod(method, AnyAccess, null, Type.EmptyTypes, null);
            Routine routine = new Routine { owner = owner, name = method, body = (IEnumerator)info.Invoke(owner, null) };
            if (Advance(routine))
            {
                coroutines.Add(routine);
            }
        }

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        static bool Advance(Routine routine)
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
                Report(routine.owner, routine.name, e);
                return false;
            }
            // Only a WaitForSeconds delays the resume; any other yielded value, null included,
            // resumes on the next frame, whereas Unity also waits on values such as a nested
            // coroutine.
            routine.resumeAt = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            return true;
        }

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal string name;
            internal IEnumerator body;
            internal float resumeAt;
        }
    }
}
