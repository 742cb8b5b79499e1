// Stand-in for the Unity engine, not the real one: it prints a line where Unity would draw or play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    // Live objects, oldest first.
    internal static List<Object> live = new();
    public string name;

    public Object() => live.Add(this);

    /// <summary>
    /// Removes at once here; Unity's Destroy takes effect only after the current Update loop.
    /// </summary>
    public static void Destroy(Object obj) => live.RemoveAll(o => o == obj || o is Component c && c.gameObject == obj);

    public static void DontDestroyOnLoad(Object target) => ((Component)target).gameObject.kept = true;
}

public class GameObject : Object
{
    internal bool kept;
    public int layer;
    public string tag;
    public Transform transform;

    public GameObject(string name) => (this.name, transform) = (name, AddComponent<Transform>());

    public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };

    Component[] components => live.OfType<Component>().Where(c => c.gameObject == this).ToArray();

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => live.OfType<GameObject>().FirstOrDefault(o => o.name == name);

    /// <summary>
    /// A message with no receiver does nothing here; Unity's SendMessage, which requires a receiver
    /// by default, logs an error.
    /// </summary>
    public void SendMessage(string methodName) => Array.ForEach(components.OfType<MonoBehaviour>().ToArray(), b => b.Call(methodName));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
}

public class MonoBehaviour : Component
{
    internal bool awake;

    // Runs to the next yield; Player resumes it when due.
    public void StartCoroutine(IEnumerator routine)
    {
        // A routine started during Update that yields anything but WaitForSeconds resumes in that
        // same frame here, whereas Unity resumes it in the next frame.
        if (live.Contains(this) && routine.MoveNext())
            Player.routines.Add((this, routine, Player.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
    }

    public void StopCoroutine(IEnumerator routine) => Player.routines.RemoveAll(r => r.routine == routine);

    public void Invoke(string methodName, float time) => StartCoroutine(Delay(methodName, time));

    IEnumerator Delay(string methodName, float time)
    {
        yield return new WaitForSeconds(time);
        Call(methodName);
    }

    public static void print(object message) => Debug.Log(message);

    // Calls a method of a live script.
    internal void Call(string methodName)
    {
        if (live.Contains(this))
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => default;
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z);

public class AudioClip : Object
{
    public float length;
}

public class AudioSource : Component
{
    public AudioClip clip;
    public bool loop;
    float end;

    public bool isPlaying => Player.time < end;
    public void Play() => Sound(clip, loop ? float.PositiveInfinity : Player.time + clip.length);
    public void PlayOneShot(AudioClip clip) => Sound(clip, Math.Max(end, Player.time + clip.length));
    public void Stop() => Sound(clip, 0, " stops ");

    void Sound(AudioClip played, float until, string what = " plays ")
    {
        end = until;
        Debug.Log(gameObject.name + what + played.name);
    }
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new();

    public bool GetBool(string name) => bools.GetValueOrDefault(name);

    public void SetBool(string name, bool value)
    {
        if (GetBool(name) != value)
            Debug.Log(gameObject.name + " animator: " + name + " = " + value);
        bools[name] = value;
    }
}

public class Camera : Component
{
    /// <summary>
    /// With no camera tagged MainCamera this throws, where Unity's Camera.main returns null.
    /// </summary>
    public static Camera main => live.OfType<Camera>().First(c => c.tag == "MainCamera");

    // Screen centred on the camera, 100 pixels a unit.
    public Vector3 ScreenToWorldPoint(Vector3 p) => new(transform.position.x + p.x / 100, transform.position.y + p.y / 100, 0);
}

public static class Input
{
    public static Vector3 mousePosition;
    internal static bool leftButtonDown;

    /// <summary>
    /// Only the left button is tracked; any other button gives false here.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
}

public class Collider2D : Component
{
}

public record struct RaycastHit2D(Collider2D collider);

public static class Physics2D
{
    // Zero direction only: the collider whose one-unit box holds the point.
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) => new(Object.live.OfType<Collider2D>()
        .FirstOrDefault(c => Math.Abs(origin.x - c.transform.position.x) <= 0.5f && Math.Abs(origin.y - c.transform.position.y) <= 0.5f));
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Resources
{
    /// <summary>
    /// Only live objects count here, while Unity's FindObjectsOfTypeAll also returns loaded assets
    /// and inactive objects.
    /// </summary>
    public static Object[] FindObjectsOfTypeAll(Type type) => Object.live.Where(type.IsInstanceOfType).ToArray();
}

public record WaitForSeconds(float seconds);

public static class Application
{
    public static void Quit() => Player.quitting = true;
}

public class ScriptableObject : Object
{
    public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
}

public class SerializeField : Attribute
{
}

// Plays the build's scenes at 50 frames a second.
public static class Player
{
    public static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new();
    internal static Action[] scenes;
    internal static int scene, next, frame;
    public static bool quitting;
    public static float time => frame * 0.02f;

    // Afresh, as entering play mode: statics reset; scene 0 loads and plays a frame.
    public static void Start(params Action[] buildScenes)
    {
        foreach (Type type in typeof(Player).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
            Array.ForEach(type.GetFields(BindingFlags.Static | BindingFlags.NonPublic), f => f.SetValue(null, null));
        Object.live.Clear();
        (scenes, frame, next, quitting, Input.mousePosition) = (buildScenes, 0, 0, false, default);
        Step();
        Step();
    }

    public static void Step()
    {
        MonoBehaviour[] fresh = Object.live.OfType<MonoBehaviour>().Where(b => !b.awake).ToArray();
        Array.ForEach(fresh, b => b.Call("Awake"));
        Array.ForEach(fresh, b => { b.Call("Start"); b.awake = true; });
        Object.live.OfType<MonoBehaviour>().ToList().ForEach(b => b.Call("Update"));
        foreach (var due in routines.Where(r => r.due <= time).ToList())
        {
            routines.Remove(due);
            due.owner.StartCoroutine(due.routine);
        }
        frame++;
        if (quitting)
            Debug.Log("quit");
        else if (next >= 0)
        {
            // All but DontDestroyOnLoad's objects go.
            Object.live.OfType<GameObject>().Where(o => !o.kept).ToList().ForEach(Object.Destroy);
            (scene, next) = (next, -1);
            scenes[scene]();
            Debug.Log("scene " + scene + " loaded");
        }
    }

    public static void Play(float seconds)
    {
        for (float end = time + seconds - 0.01f; !quitting && time < end;)
            Step();
    }

    public static void Click(float x, float y)
    {
        (Input.mousePosition, Input.leftButtonDown) = (new(x, y, 0), true);
        Step();
        Input.leftButtonDown = false;
    }
}
