// Stand-in for the Unity engine: the objects, components and services that the game's scripts
// call, with only the members they use. Nothing is drawn or heard; what a player would see or hear
// is kept as state, and sounds, links, ads and scene changes go to the log (Engine.Write).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Destroy acts at once here, removing the object, its children and their coroutines. Unity
        /// defers destruction until after the current frame's update loop.
        /// </summary>
        public static void Destroy(Object target)
        {
            if (target is GameObject go) Engine.Remove(go);
            else if (target is Component c) c.gameObject.Detach(c);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here, whereas Unity also calls OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>
        /// The first component that is a T. A missing stand-in part (a sprite, a sound...) is added,
        /// as the scene would have had it; a missing script of the game's own is null.
        /// </summary>
        public T GetComponent<T>() where T : Component, new()
        {
            if (TryGetComponent(out T found)) return found;
            return typeof(T).Assembly == typeof(GameObject).Assembly ? AddComponent<T>() : null;
        }

        public bool TryGetComponent<T>(out T component) where T : Component
        {
            component = GetComponents<T>() is { Length: > 0 } all ? all[0] : null;
            return component != null;
        }

        public T[] GetComponents<T>() where T : Component => components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();

        internal void Detach(Component c)
        {
            components.Remove(c);
            Engine.Routines.RemoveAll(r => r.owner == c);
        }

        /// <summary>
        /// A method that no script has is skipped silently here, whereas Unity's SendMessage logs
        /// an error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var b in GetComponents<MonoBehaviour>()) b.Receive(methodName);
        }

        /// <summary>
        /// The first active object of that name. Where objects of that name exist but none is active:
        /// null. Where none exists at all, a blank placeholder stands for that part of the scene.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.Objects.Exists(o => o.name == name) ? Engine.Active(name) : new GameObject(name);
        }

        public static GameObject FindWithTag(string tag) => Engine.Objects.Find(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component, new() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Engine.Routines.Add(c);
            Engine.Step(c);
            return c;
        }

        public static void print(object message) => Debug.Log(message);

        /// <summary>A message by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
        internal void Receive(string methodName, params object[] args)
        {
            var method = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                var result = method.Invoke(this, method.GetParameters().Length == args.Length ? args : null);
                if (result is IEnumerator routine) StartCoroutine(routine);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Debug.Log("error in " + methodName + ": " + e.InnerException.Message);
            }
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int frame;
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        /// <summary>The parent's position plus the local one; parents' scale and rotation are not applied.</summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public float this[int axis]
        {
            get => axis == 0 ? x : axis == 1 ? y : z;
            // Any index other than 0 or 1 reads and writes z here, whereas Unity throws for an
            // index outside 0 to 2.
            set { if (axis == 0) x = value; else if (axis == 1) y = value; else z = value; }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color white => new Color(1, 1, 1);
        public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    public enum KeyCode { Escape }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>max is exclusive.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Write(message?.ToString());
    }

    public static class Time
    {
        public static float time => Engine.FrameCount * Engine.FrameTime;
        public static float deltaTime => Engine.FrameTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string state;

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
        public void Rebind() => bools.Clear();
        public void Play(string stateName) => state = stateName;
    }

    public class SpriteRenderer : Behaviour
    {
        public int sortingOrder;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// After Play this stays true until Stop, since no clip ever ends here; Unity clears it
        /// when the clip finishes. PlayOneShot leaves it unchanged.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Write("sound " + name);
        }

        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => Engine.Write("sound " + clip.name);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Camera : Behaviour
    {
        public float aspect;
        public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>();

        /// <summary>The screen is the world's x-y plane.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 point) => point;
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.Pointer;
        public static bool GetKey(KeyCode key) => Engine.Held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.Down.Contains(key);
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.Load(index);
        public static void OpenURL(string url) => Engine.Write("url " + url);

        public static void Quit()
        {
            Engine.Write("quit");
            Engine.HasQuit = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static void LoadScene(int index, LoadSceneMode mode = LoadSceneMode.Single) => Engine.Load(index);

        /// <summary>
        /// A name that is not in the build list gives -1, which cancels any pending load and opens
        /// nothing. Unity logs an error for a scene it cannot find.
        /// </summary>
        public static void LoadScene(string name, LoadSceneMode mode = LoadSceneMode.Single) =>
            Engine.Load(Engine.BuildList.FindIndex(s => s.Name == name));
    }
}

namespace UnityEngine.Advertisements
{
    // The scripts name this namespace and use nothing from it.
    internal static class Unused
    {
    }
}
