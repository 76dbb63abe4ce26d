// Stand-in for the engine's own running part, which the host program drives: frames (Start once,
// FixedUpdate, Update), Invoke, coroutines and delayed Destroy on game time, scene loads, held keys
// and messages found by their exact names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Timer
        {
            public MonoBehaviour owner;
            public float due;
            public Action run;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Timer> timers = new List<Timer>();
        static float clock;
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysHeldLastFrame = new HashSet<KeyCode>();
        // Builds the objects of a scene when it is loaded, as the engine would from the scene file.
        public static Action<string> sceneBuilder;

        // An empty scene with time scale 1 and nothing saved, held or pending.
        public static void Reset()
        {
            Clear();
            clock = 0f;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            AudioListener.pause = false;
            Application.targetFrameRate = -1;
            Application.loadedLevelName = "";
            PlayerPrefs.values.Clear();
            ETCInput.axes.Clear();
            heldKeys.Clear();
            keysHeldLastFrame.Clear();
            sceneBuilder = null;
        }

        // Runs one frame of the given real seconds.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            MonoBehaviour[] behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(Running).ToArray();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
                if (Running(b))
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            // FixedUpdate runs once per frame here, whatever the frame's length; Unity runs it on
            // a fixed timestep, zero or more times a frame.
            foreach (string message in new[] { "FixedUpdate", "Update" })
                foreach (MonoBehaviour b in behaviours)
                    if (Running(b))
                        Call(b, message, null);
            keysHeldLastFrame.Clear();
            keysHeldLastFrame.UnionWith(heldKeys);
            List<Timer> due = timers.Where(t => t.due <= clock).OrderBy(t => t.due).ToList();
            timers.RemoveAll(t => t.due <= clock);
            foreach (Timer t in due)
                if (t.owner == null || t.owner)
                    t.run();
        }

        static bool Running(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// The scene is built within this call, while Unity finishes a load in a later frame.
        /// </summary>
        internal static void Load(string sceneName)
        {
            Clear();
            Application.loadedLevelName = sceneName;
            if (sceneBuilder != null)
                sceneBuilder(sceneName);
        }

        static void Clear()
        {
            foreach (GameObject o in objects.ToArray())
                DestroyNow(o);
            timers.Clear();
        }

        internal static void DestroyNow(Object obj)
        {
            obj.destroyed = true;
            GameObject o = obj as GameObject;
            if (o != null)
                objects.Remove(o);
            else
                ((Component)obj).gameObject.components.Remove((Component)obj);
        }

        internal static void Schedule(MonoBehaviour owner, float delay, Action run)
        {
            timers.Add(new Timer { owner = owner, due = clock + delay, run = run });
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            // When stepped during Start or Update, a yield of anything but WaitForSeconds resumes
            // at the end of that same frame, while Unity's yield null waits for the next frame.
            Schedule(owner, wait == null ? 0f : wait.seconds, () => Step(owner, routine));
        }

        internal static void Call(MonoBehaviour b, string methodName, object value)
        {
            MethodInfo m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
                m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}
