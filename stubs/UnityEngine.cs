// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement and
// UnityEngine.Events): only the members the game's scripts call, under Unity's names. Host.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }
        internal virtual bool alive { get { return !destroyed; } }

        public static implicit operator bool(Object obj)
        {
            return obj != null && obj.alive;
        }

        /// <summary>
        /// With no delay the object is removed at once, so it tests false and leaves its object's
        /// component list immediately; Unity delays actual destruction until after the current
        /// Update loop.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (t > 0f)
                Host.Schedule(null, t, () => Host.DestroyNow(obj));
            else
                Host.DestroyNow(obj);
        }

        /// <summary>
        /// The clone is always active, even from an inactive original, while Unity gives an
        /// inactive original an inactive clone.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = copy;
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    if (t != typeof(MonoBehaviour))
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(n, f.GetValue(c));
                copy.components.Add(n);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeInHierarchy { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Any tag is accepted here, giving an empty array when nothing matches, while Unity throws
        /// for a tag not defined in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.objects.Where(o => o.active && o.tag == tag).ToArray();
        }

        /// <summary>
        /// A message that no component handles is ignored silently, unlike Unity's default, which
        /// logs an error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
                Host.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        internal override bool alive { get { return !destroyed && gameObject.alive; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Host.Schedule(this, time, () => Host.Call(this, methodName, null));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Host.Step(this, routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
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

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        /// <summary>
        /// Turns only about the Y axis and ignores any height difference, while Unity's LookAt also
        /// tilts up or down.
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            double half = Math.Atan2(d.x, d.z) / 2;
            rotation = new Quaternion(0f, (float)Math.Sin(half), 0f, (float)Math.Cos(half));
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z), t = Cross(u, v) * 2f;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static string loadedLevelName { get; internal set; } = "";

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
        }

        public static void LoadLevel(string name)
        {
            Host.Load(name);
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : "";
        }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.heldKeys.Contains(key) && !Host.keysHeldLastFrame.Contains(key);
        }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Once playing, the animation never ends on its own, while in Unity it stops when a
        /// non-looping clip finishes.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        // The state last played, for the host to read back.
        public string playedState { get; private set; }

        public void Play(string stateName)
        {
            playedState = stateName;
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            float value;
            floats.TryGetValue(name, out value);
            return value;
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject other)
        {
            gameObject = other;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Host.Load(sceneName);
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}
