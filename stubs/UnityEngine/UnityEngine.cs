// A stand-in for the Unity engine, which is not on any registry here: it draws nothing, and holds only
// the members that the scripts in src/ and the host in example/ use. It runs frames the way the engine
// does: Start before the first Update, Update once a frame, then OnTriggerEnter where colliders start
// to overlap, and at the frame's end new objects start, destroyed ones go and a loaded scene replaces
// the old one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Space, Escape }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color clear => new Color(0, 0, 0, 0);
        public static Color red => new Color(1, 0, 0, 1);
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed sixtieth of a second in this stub, while Unity measures each frame's real time.
        /// </summary>
        public static float deltaTime => 1f / 60f;
    }

    public static class Input
    {
        internal static KeyCode[] held = new KeyCode[0];
        internal static bool pressed;

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed && held.Contains(key);
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            // The copy is always active in this stub, while Unity gives a clone the original's
            // active state.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.components.Clear();
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        public static void Destroy(GameObject obj) => Engine.destroyed.Add(obj);
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        // Joins the active scene when the frame ends, or as the scene loads.
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.pending.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only the flag changes in this stub: a deactivated object that has already started still
        /// gets Update each frame, while Unity stops updating inactive objects.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Only started objects are searched in this stub, inactive ones included, while Unity
        /// finds only active objects, including ones made this frame.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    // The local axes in world space stand for the rotation.
    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// Each axis is a separate field that the others don't follow, so setting one leaves the
        /// rest as they were, while in Unity setting right, up or forward turns the whole
        /// transform.
        /// </summary>
        public Vector3 right = new Vector3(1, 0, 0), up = new Vector3(0, 1, 0), forward = new Vector3(0, 0, 1);

        public void Translate(float x, float y, float z) => position = position + right * x + up * y + forward * z;
        public void Translate(Vector3 translation) => Translate(translation.x, translation.y, translation.z);
    }

    // A sphere around the object's position.
    public class Collider : Component
    {
        /// <summary>
        /// Unity's Collider has no radius; only SphereCollider does.
        /// </summary>
        public float radius = 0.5f;
    }

    public class Material
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors.GetValueOrDefault(name);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class MonoBehaviour : Component
    {
        internal void Call(string method, params object[] args) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, args);
    }

    // The host's part: it names how each scene's objects are made, starts the run and runs the frames.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> pending = new List<GameObject>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        private static Action<string> build;
        internal static string scene, nextScene;
        public static bool quit { get; internal set; }

        public static void Run(Action<string> buildScene, string firstScene)
        {
            build = buildScene;
            quit = false;
            Load(firstScene);
        }

        // One frame with these keys held; pressed is true in the first frame they are held.
        public static void Frame(KeyCode[] keys, bool pressed)
        {
            Input.held = keys;
            Input.pressed = pressed;
            foreach (var behaviour in Behaviours(objects.ToArray()))
            {
                behaviour.Call("Update");
            }
            Collide();
            if (nextScene != null)
            {
                Load(nextScene);
                return;
            }
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            StartPending();
        }

        private static void Load(string name)
        {
            objects.Clear();
            pending.Clear();
            destroyed.Clear();
            touching.Clear();
            scene = name;
            nextScene = null;
            build(name);
            StartPending();
        }

        private static void StartPending()
        {
            var starting = pending.Where(o => o.activeSelf).ToArray();
            pending.Clear();
            objects.AddRange(starting);
            foreach (var behaviour in Behaviours(starting))
            {
                behaviour.Call("Start");
            }
        }

        private static void Collide()
        {
            var colliders = objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Vector3 p = a.transform.position, q = b.transform.position;
                    float dx = p.x - q.x, dy = p.y - q.y, dz = p.z - q.z, reach = a.radius + b.radius;
                    if (dx * dx + dy * dy + dz * dz < reach * reach && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        Behaviours(a.gameObject).ForEach(behaviour => behaviour.Call("OnTriggerEnter", b));
                        Behaviours(b.gameObject).ForEach(behaviour => behaviour.Call("OnTriggerEnter", a));
                    }
                }
            }
            touching = now;
        }

        private static List<MonoBehaviour> Behaviours(params GameObject[] objs) =>
            objs.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.scene };
        public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount = 1f;
    }
}
