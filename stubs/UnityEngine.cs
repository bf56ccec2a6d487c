// Stand-in for the Unity engine: only what src/ and example/ call, with plain behaviour.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    static readonly List<GameObject> scene = new();
    readonly List<Component> components = new();
    public string name, tag = "Untagged";
    public Transform transform = new();

    /// <summary>
    /// Nothing removes objects from this static list, so Find sees every object made so far in the
    /// process.
    /// </summary>
    public GameObject(string name) { this.name = name; scene.Add(this); }

    public static GameObject Find(string name) => scene.Find(o => o.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

    /// <summary>
    /// A component without the method is skipped silently, unlike Unity's default, which reports an
    /// error when no receiver exists; Start and updates run only when a caller sends them.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : new[] { value });
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

/// <summary>
/// Unlike Unity, Transform is not a Component and its position is a Vector2, not a Vector3.
/// </summary>
public class MonoBehaviour : Component { }
public class Transform { public Vector2 position; }
public class SpriteRenderer : Component { public Color color; }
public class Collider2D : Component { }

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>
    /// Velocity changes at once by force × 0.02, so 100 up adds 2; Unity divides by mass, applies
    /// it at the physics step and adds gravity, and nothing here moves position by velocity.
    /// </summary>
    public void AddForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
}

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0, 1);
    public static Vector2 down => new(0, -1);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
}

public record struct Color(float r, float g, float b, float a = 1);

public static class Input
{
    public static bool mouseButton0Down;
    /// <summary>
    /// The flag holds until the caller changes it, unlike Unity, where it is true only in the frame
    /// of the press.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseButton0Down;
}

/// <summary>
/// deltaTime is fixed here, unlike Unity's measured frame time.
/// </summary>
public static class Time { public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f; }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
