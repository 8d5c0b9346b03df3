// A stand-in for the Unity engine: only what the scripts call; no clock, so a wait lasts one frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z = 0);
public record struct Quaternion;
public record struct Pose(Vector3 position, Quaternion rotation);

public record struct Color(float r, float g, float b, float a)
{
    public static Color white => new(1, 1, 1, 1);
}

public record struct Color32(byte r, byte g, byte b, byte a)
{
    public static implicit operator Color(Color32 c) => new(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
}

public record struct Touch(Vector3 position);

public static class Input
{
    public static Touch[] touches = [];
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int i) => touches[i];
}

public record WaitForSeconds(float seconds);

public class Camera
{
    public static Camera main = new();
    public Vector3 ViewportToScreenPoint(Vector3 p) => new(p.x * 1280, p.y * 720, p.z);
}

public class Object
{
    /// <summary>
    /// This stub returns a new empty GameObject with only position and rotation set, unlike Unity,
    /// which clones the original and its components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new() { transform = { position = position, rotation = rotation } };
    public static implicit operator bool(Object o) => o != null;
}

public class GameObject : Object
{
    public Transform transform = new();
    public bool activeSelf = true;
    List<Component> components = new();
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public void SetPositionAndRotation(Vector3 p, Quaternion r) => (position, rotation) = (p, r);
}

public class Component : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Renderer : Component
{
    public Material material = new();
}

public class Material
{
    public Color color = Color.white;
}

public class TextMesh : Component
{
    public string text;
    public Color color;
}

public class MonoBehaviour : Component
{
    List<IEnumerator> coroutines = new();
    bool started;
    object Call(string name) => GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);

    public void StartCoroutine(string name)
    {
        IEnumerator coroutine = (IEnumerator)Call(name);
        if (coroutine.MoveNext()) coroutines.Add(coroutine);
    }

    public void Tick()
    {
        if (!started) Call("Start");
        started = true;
        Call("Update");
        // Every yielded value, WaitForSeconds included, resumes on the next Tick here, unlike
        // Unity, which waits out the seconds.
        coroutines.RemoveAll(coroutine => !coroutine.MoveNext());
    }
}
