// Stand-in for the Unity engine, which cannot run here: the members the scripts call, and the host's side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Unity's == makes a destroyed object equal null; this stub keeps reference equality, so a
/// destroyed object is not null.
/// </summary>
public class Object
{
    public string name;
    public bool destroyed { get; private set; }
    bool kept;

    public static void Destroy(Object obj)
    {
        obj.destroyed = true;
        // Unity destroys at the end of the frame, and only the component when given one; here it
        // takes effect at once, and a destroyed component stays on its object.
        GameObject.scene.Remove(obj as GameObject);
    }
    /// <summary>
    /// Unity keeps the whole object when given a component; here only a GameObject passed itself is
    /// kept.
    /// </summary>
    public static void DontDestroyOnLoad(Object obj) => obj.kept = true;
    public static T FindObjectOfType<T>() where T : Object =>
        GameObject.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    // Host: a new scene keeps only the objects kept by DontDestroyOnLoad.
    public static void LoadScene()
    {
        foreach (GameObject o in GameObject.scene.Where(o => !o.kept).ToArray())
        {
            Destroy(o);
        }
    }
    /// <summary>
    /// Unity prints the name with the type in brackets; this stub prints only the name.
    /// </summary>
    public override string ToString() => name ?? GetType().Name;
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public AudioSource audio => GetComponent<AudioSource>();
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    public static void print(object message) => Console.WriteLine(message);
    public void Invoke(string methodName, float time) => Time.pending.Add((Time.scaled + time, false, () => gameObject.SendMessage(methodName)));
}

public sealed class GameObject : Object
{
    // Host: the objects of the scene, in the order they were made.
    public static readonly List<GameObject> scene = new();
    readonly List<Component> components = new();
    public string tag;
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }
    public GameObject gameObject => this;
    public Renderer renderer => GetComponent<Renderer>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component
    {
        T component = Activator.CreateInstance<T>();
        component.gameObject = this;
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    // Host: calls the method on each component that has it, private ones too, and runs a coroutine it returns.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine)
            {
                Time.Resume(routine);
            }
        }
    }
}

public class Transform : Component
{
    public Transform parent;
}

public class Renderer : Component
{
    public Material material;
}

public class Material : Object
{
}

public class Collision
{
    public GameObject gameObject;
}

public class AudioClip : Object
{
}

public class AudioSource : Behaviour
{
    public AudioClip clip;
    public void Play() => Console.WriteLine("playing " + clip);
    public void Stop() => Console.WriteLine("stopped");
    public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine("playing once " + clip);
}

public static class Random
{
    static readonly System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Time
{
    public static float timeScale = 1;
    internal static float now, scaled;
    internal static readonly List<(float due, bool real, Action run)> pending = new();

    // Host: moves real time on a second at a time, game time by timeScale, running each call that falls due.
    public static void Advance(int seconds)
    {
        for (int i = 0; i < seconds; i++)
        {
            now++;
            scaled += timeScale;
            foreach (var p in pending.Where(p => p.due <= (p.real ? now : scaled)).ToArray())
            {
                pending.Remove(p);
                p.run();
            }
        }
    }
    // Host: runs a coroutine on to its next wait.
    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            pending.Add((now + ((WaitForSecondsRealtime)routine.Current).seconds, true, () => Resume(routine)));
        }
    }
}

public record WaitForSecondsRealtime(float seconds);

// Kept in playerprefs.txt in the working folder, a line "key=value" each.
public static class PlayerPrefs
{
    const string path = "playerprefs.txt";

    static Dictionary<string, int> Load() => File.Exists(path)
        ? File.ReadLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
        : new Dictionary<string, int>();
    public static int GetInt(string key, int defaultValue = 0) => Load().GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value)
    {
        Dictionary<string, int> values = Load();
        values[key] = value;
        File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
    }
}

public class HideInInspector : Attribute
{
}
