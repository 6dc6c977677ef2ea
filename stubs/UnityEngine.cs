// A stand-in for the Unity engine, which is not rebuilt: only what the scripts and the host example call.
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0, 1);
    public static Vector2 left => new(-1, 0);
    public static Vector2 right => new(1, 0);
    public float sqrMagnitude => x * x + y * y;
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    public override string ToString() => $"({x:F2}, {y:F2})";
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public class GameObject
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    internal bool kept, destroyed;
    public string name;
    public Transform transform;

    public GameObject(string name) { this.name = name; all.Add(this); transform = AddComponent<Transform>(); }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        component.Send("Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => all.Find(o => o.name == name);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public static void DontDestroyOnLoad(GameObject o) => o.kept = true;
    /// <summary>
    /// The object is removed from the list at once, so Find stops seeing it in the same frame;
    /// Unity defers the actual destruction until after the current update loop.
    /// </summary>
    public static void Destroy(GameObject o) { o.destroyed = true; GameObject.all.Remove(o); }

    // Sends a message by name, even to a private method.
    internal void Send(string message, params object[] args) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component { internal bool started; }

public class Transform : Component
{
    public Vector3 position, eulerAngles;
    public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public float mass = 1, drag;
    // A force acts through the frame in which it is given.
    public void AddForce(Vector2 force) => velocity = velocity + force * (Time.deltaTime / mass);
}

// A box of the given size around its object's position.
public class Collider2D : Component
{
    /// <summary>
    /// Unity's Collider2D is abstract and has no size, which BoxCollider2D carries instead; this
    /// stub is added directly as a box.
    /// </summary>
    public Vector2 size = new(1, 1);
    public bool isTrigger;
    internal float top => transform.position.y + size.y / 2;

    internal bool Overlaps(Collider2D other) =>
        Math.Abs(transform.position.x - other.transform.position.x) * 2 < size.x + other.size.x &&
        Math.Abs(transform.position.y - other.transform.position.y) * 2 < size.y + other.size.y;
}

public class AudioSource : Component
{
    public bool isPlaying;
    /// <summary>
    /// The delay is ignored and playing starts at once, whereas Unity's Play(ulong) waits that many
    /// samples.
    /// </summary>
    public void Play(ulong delay) => isPlaying = true;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

/// <summary>
/// This stub fixes deltaTime at 0.02 seconds, while Unity's changes with each frame's duration. The
/// tests' worked numbers rely on this fixed step.
/// </summary>
public static class Time { public static float deltaTime => 0.02f; }

public enum KeyCode { A, D, R, W, Escape }

public static class Input
{
    internal static string[] held = [], before = [];
    /// <summary>
    /// A key name this stub does not know simply reads as not held, where Unity throws an
    /// ArgumentException.
    /// </summary>
    public static bool GetKey(string name) => held.Contains(name);
    public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
    public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());
    public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
}

public static class Application
{
    public static string[] levels;        // the build list
    public static Action<string> onLoad;  // the host builds a loaded scene
    public static bool quit;
    internal static string active, next;
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public static int loadedLevel => Array.IndexOf(levels, active);
    public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(levels[index]);
    public static void Quit() => quit = true;

    // Runs one frame with the given keys held during it.
    public static void Frame(params string[] keys)
    {
        (Input.before, Input.held) = (Input.held, keys);
        foreach (var script in Scripts().Where(s => !s.started))
        {
            script.started = true;
            script.Send("Start");
        }
        var colliders = GameObject.all.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
        foreach (var body in GameObject.all.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
        {
            var own = body.GetComponent<Collider2D>();
            float bottom = own.top - own.size.y;
            body.velocity = body.velocity * (1 / (1 + Time.deltaTime * body.drag)) + new Vector2(0, -9.81f * Time.deltaTime);
            body.transform.position = body.transform.position + new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
            foreach (var ground in colliders)
                if (!ground.isTrigger && body.velocity.y < 0 && bottom >= ground.top && own.Overlaps(ground))
                {
                    body.transform.position.y = ground.top + own.size.y / 2;
                    body.velocity.y = 0;
                }
        }
        var now = new HashSet<(Collider2D, Collider2D)>();
        foreach (var a in colliders)
            foreach (var b in colliders)
                if (a != b && (a.isTrigger || b.isTrigger) && a.Overlaps(b) && now.Add((a, b)))
                    foreach (var script in Scripts(a.gameObject))
                        script.Send(touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D", b);
        touching = now;
        foreach (var script in Scripts()) script.Send("Update");
        if (next == null) return;
        foreach (var o in GameObject.all.Where(o => !o.kept).ToList()) Component.Destroy(o);
        (active, next) = (next, null);
        onLoad(active);
    }

    // A destroyed object's scripts get no more messages.
    static IEnumerable<MonoBehaviour> Scripts(GameObject o) => o.components.OfType<MonoBehaviour>().Where(s => !o.destroyed);
    static IEnumerable<MonoBehaviour> Scripts() => GameObject.all.ToList().SelectMany(Scripts);
}
