// Stand-in for the Unity engine, which is not on these machines and is not rebuilt here: only the
// members that src/ calls, plus Engine.RunFrames, which runs frames the way the engine would
// (Start, Update, Invoke, coroutines, OnPostRender). Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>Active only when this object and every parent is active.</summary>
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes. Unlike Unity, no OnEnable or OnDisable is called, here or
            // anywhere else.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Like the engine, finds only active objects of the loaded scene.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Any tag gives null here when no active object carries it. Unity throws an exception
            // for a tag that is not defined in its tag list.
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Calls methodName once scaled time has passed delay seconds.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new KeyValuePair<double, Action>(Engine.clock + time, () => Call(methodName)));
        }

        /// <summary>Runs the routine to its first yield now, then one step a frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // The value the routine yields is ignored, and it resumes once per frame. Unity waits
            // on WaitForSeconds, WaitForFixedUpdate and the like before resuming.
            if (routine.MoveNext()) Engine.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
        }

        // The engine calls its messages by name, private ones too.
        internal void Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            // A missing method is skipped silently. Unity logs an error when an Invoke names a
            // method it cannot find.
            if (method != null) ((Action)Delegate.CreateDelegate(typeof(Action), this, method))();
        }
    }

    /// <summary>Stand-in only: the engine's frame loop and the loaded scene's state.</summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<KeyValuePair<double, Action>> invokes = new List<KeyValuePair<double, Action>>();
        internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        internal static double clock;
        internal static bool inFrame;
        internal static string sceneToLoad;

        public static void RunFrames(int count, float seconds = 1f / 60f)
        {
            for (int frame = 0; frame < count; frame++)
            {
                inFrame = true;
                clock += seconds * Time.timeScale;
                Time.time = (float)clock;
                List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
                foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.isActiveAndEnabled))
                {
                    b.started = true;
                    b.Call("Start");
                }
                foreach (MonoBehaviour b in behaviours)
                {
                    if (b.started && b.isActiveAndEnabled) b.Call("Update");
                }
                foreach (KeyValuePair<double, Action> due in invokes.Where(i => i.Key <= clock).OrderBy(i => i.Key).ToList())
                {
                    invokes.Remove(due);
                    due.Value();
                }
                foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in coroutines.ToList())
                {
                    // Deactivating the object stops its coroutines, as in the engine.
                    if (!c.Key.gameObject.activeInHierarchy || !c.Value.MoveNext()) coroutines.Remove(c);
                }
                foreach (MonoBehaviour b in behaviours)
                {
                    // Called on every active behaviour; Unity sends OnPostRender only to scripts
                    // on an object that has a Camera.
                    if (b.isActiveAndEnabled) b.Call("OnPostRender");
                }
                inFrame = false;
                if (sceneToLoad != null) Load();
            }
        }

        /// <summary>Makes the pending scene the active one and drops the objects of the one left behind.</summary>
        internal static void Load()
        {
            SceneManager.activeScene = new Scene(sceneToLoad);
            sceneToLoad = null;
            objects = new List<GameObject>();
            invokes.Clear();
            coroutines.Clear();
            Console.WriteLine("Scene loaded: " + SceneManager.activeScene.name);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return saved.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return saved.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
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

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 angularVelocity { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    public class Material
    {
        public Color color { get; set; }

        public bool SetPass(int pass)
        {
            // Always reports success, while Unity's SetPass can return false when the pass cannot
            // be used.
            return true;
        }
    }

    public class WaitForFixedUpdate
    {
    }

    /// <summary>No renderer here: End writes what was drawn since Begin as one line.</summary>
    public static class GL
    {
        public const int QUADS = 7;
        static Color color;
        static readonly List<Vector3> vertices = new List<Vector3>();

        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }

        public static void Color(Color c)
        {
            color = c;
        }

        public static void Begin(int mode)
        {
            vertices.Clear();
        }

        public static void Vertex3(float x, float y, float z)
        {
            vertices.Add(new Vector3(x, y, z));
        }

        public static void End()
        {
            Console.WriteLine("GL: quad " + color + " " + string.Join(" ", vertices));
        }
    }
}
