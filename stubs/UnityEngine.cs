// Stand-in for the Unity engine, written for this project: not Unity, only the part of its API that
// src/, the host in example/ and the tests call, and a small player loop (Player) that runs frames,
// coroutines and scene loads the way the scripts rely on. Nothing is drawn: every change a person
// would see or hear is written as a line, stamped with the game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The player loop: the loaded scene's objects, its frames, coroutines and scene loads.</summary>
    public static class Player
    {
        /// <summary>How each scene is built, by name; the host fills it, since no scene files exist.</summary>
        public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static bool quit;
        internal static double clock;
        internal static long frames;
        internal static string scene, pending;
        internal static bool loading;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Routine> routines = new List<Routine>();

        public static void Log(string message) => Console.WriteLine($"[{clock,7:0.00}] {message}");

        /// <summary>The key goes down for the next frame.</summary>
        public static void Press(KeyCode key) => Input.down.Add(key);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            frames++;
            foreach (var c in objects.ToList().SelectMany(o => o.components)) c.Tick(deltaTime);
            var live = objects.ToList().Where(o => o.on).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var s in live.Where(s => !s.started && s.gameObject.on))
            {
                s.started = true;
                s.Call("Start");
            }
            foreach (var s in live.Where(s => s.gameObject.on)) s.Call("Update");
            // Game time is a sum of frame steps: the tolerance keeps a wait from ending a frame late.
            foreach (var r in routines.ToList().Where(r => frames > r.frame && clock >= r.due - 1e-6)) r.Step();
            Input.down.Clear();
            if (pending != null) Load(pending);
        }

        static void Load(string name)
        {
            foreach (var o in objects.ToList().Where(o => o.on)) o.Disable();
            objects = new List<GameObject>();
            routines.Clear();
            scene = name;
            pending = null;
            loading = true;
            Scenes[name]();
            loading = false;
            Log($"scene {name} loaded");
            foreach (var o in objects.ToList().Where(o => o.activeSelf && !o.on)) o.Enable();
        }
    }

    /// <summary>A running coroutine: it goes on in the first frame after the one it yielded in
    /// at which its wait is over.</summary>
    class Routine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal double due;
        internal long frame;

        internal void Step()
        {
            if (!Player.routines.Contains(this)) return;
            if (!body.MoveNext())
            {
                Player.routines.Remove(this);
                return;
            }
            due = Player.clock + ((body.Current as WaitForSeconds)?.seconds ?? 0);
            frame = Player.frames;
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();
        // Whether its scripts have been told that it is active (Awake and OnEnable have run).
        internal bool on;

        public GameObject(string name)
        {
            this.name = name;
            Player.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (Player.loading) return;
            Player.Log($"{name} {(value ? "shown" : "hidden")}");
            if (value && !on) Enable();
            else if (!value && on) Disable();
        }

        internal void Enable()
        {
            on = true;
            foreach (var s in components.OfType<MonoBehaviour>().ToList())
            {
                if (!s.awake)
                {
                    s.awake = true;
                    s.Call("Awake");
                }
                s.Call("OnEnable");
            }
        }

        internal void Disable()
        {
            on = false;
            Player.routines.RemoveAll(r => r.owner.gameObject == this);
            foreach (var s in components.OfType<MonoBehaviour>().ToList()) s.Call("OnDisable");
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        internal virtual void Tick(float deltaTime) { }
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { owner = this, body = routine };
            Player.routines.Add(r);
            r.Step();
        }

        // Unity calls Awake, OnEnable, OnDisable, Start and Update by name, private or not.
        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    }

    public class RectTransform : Transform
    {
        public Rect rect;
    }

    public struct Rect
    {
        public float xMin, xMax;

        public Rect(float x, float y, float width, float height)
        {
            xMin = x;
            xMax = x + width;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && v == this;
        public override int GetHashCode() => (x, y, z).GetHashCode();

        /// <summary>A step of at most maxDistanceDelta towards target, landing on it once within one step.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            float distance = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (distance <= maxDistanceDelta) return target;
            float k = maxDistanceDelta / distance;
            return current + new Vector3(d.x * k, d.y * k, d.z * k);
        }
    }

    public static class Mathf
    {
        public static float Min(float a, float b) => Math.Min(a, b);
        public static float InverseLerp(float a, float b, float value) => a != b ? Math.Clamp((value - a) / (b - a), 0f, 1f) : 0f;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
    }

    public static class Application
    {
        public static void Quit()
        {
            Player.quit = true;
            Player.Log("app quits");
        }
    }

    public class AudioClip
    {
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float time;
        bool isPlaying;

        /// <summary>Starts the clip, or goes on from where Pause left it; a disabled source does not play.</summary>
        public void Play()
        {
            if (isPlaying || !gameObject.activeSelf) return;
            if (time >= clip.length) time = 0;
            isPlaying = true;
            Player.Log($"sound {gameObject.name} plays from {time:0.00} s");
        }

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            Player.Log($"sound {gameObject.name} paused at {time:0.00} s");
        }

        internal override void Tick(float deltaTime)
        {
            if (!isPlaying || !gameObject.activeSelf) return;
            // A clip ends between two frames, so time passes its length by part of a frame.
            time += deltaTime;
            if (time < clip.length) return;
            isPlaying = false;
            Player.Log($"sound {gameObject.name} played through");
        }
    }

    public class Material { }

    public class Camera { }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        public static void Log(object message) => Player.Log($"log: {message}");
    }

    public static class RectTransformUtility
    {
        /// <summary>With no camera (an overlay canvas) the screen point is taken relative to the rect
        /// transform's position.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount;
        public RectTransform rectTransform = new RectTransform();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Component
    {
        public ulong frameCount;
        public float frameRate;
        bool isPlaying;
        double position;

        public long frame
        {
            get => (long)position;
            set => position = value;
        }

        public void Play()
        {
            if (isPlaying) return;
            isPlaying = true;
            Player.Log($"video {gameObject.name} plays from frame {frame}");
        }

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            Player.Log($"video {gameObject.name} paused at frame {frame}");
        }

        internal override void Tick(float deltaTime)
        {
            if (isPlaying) position = Math.Min(position + deltaTime * frameRate, frameCount - 1);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Player.pending = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Player.scene };
    }
}
