// Stand-in for the Unity engine, which cannot be had here: only the members this project calls.
// A scene is a list of objects; sounds and animations are logged.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
    /// <summary>
    /// Only null is false; Destroy just unlists the object, so unlike Unity a destroyed object
    /// stays true.
    /// </summary>
    public static implicit operator bool(Object obj) => obj != null;
}

public class GameObject : Object
{
    internal static List<GameObject> scene = new();
    readonly List<Component> components = new();
    public Transform transform;
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
        transform = AddComponent<Transform>();
    }

    public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeSelf);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake", null);
        return component;
    }

    /// <summary>
    /// A method that no component has is skipped silently, unlike Unity, which logs an error when
    /// nothing receives the message.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components.ToArray())
            Call(c, methodName, value);
    }

    static void Call(Component c, string methodName, object value) =>
        c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(c, value == null ? null : new[] { value });
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class AudioClip : Object { }

public class Transform : Component
{
    public Vector3 position, localScale = new Vector3(1, 1, 1);
    public Transform parent;
}

public class RectTransform : Transform
{
    public Vector2 anchoredPosition;
}

public class Animator : Component
{
    public void Play(string state) => Debug.Log(gameObject.name + " plays " + state);
}

public class AudioSource : Component
{
    public AudioClip clip;
    public void Play() => Debug.Log("Music: " + clip.name);
    public void PlayOneShot(AudioClip sound) => Debug.Log("Sound: " + sound.name);
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}

public enum KeyCode { None, Escape }

public static class Input
{
    public static KeyCode keyDown;
    /// <summary>
    /// Stays true on every call until keyDown changes, unlike Unity, where it is true only in the
    /// frame of the press.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class Screen
{
    public static int width, height;
}

public static class Mathf
{
    public static int Min(int a, int b) => Math.Min(a, b);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new();
    public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => values[key] = value;
    public static void DeleteAll() => values.Clear();
}
