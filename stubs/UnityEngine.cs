// Stand-in for the Unity engine: what the scripts in src/ call and a host needs to drive them. The
// scene is the list of live objects; no physics, collisions or rendering: the host sends messages.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Engine types sharing one static scene list, driven by a host.
/// </summary>
public record struct Vector2(float x, float y)
{
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

// A rotation about z only: the z and w parts of a unit quaternion.
public record struct Quaternion(float z, float w);

public class Object
{
    public static List<GameObject> scene = new();

    /// <summary>
    /// Removes the object at once, whereas Unity defers destruction until the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => scene.Remove(obj);

    public static T FindObjectOfType<T>() => scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (var component in original.components)
        {
            var clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        // Start runs here immediately; Unity calls it later, just before the clone's first Update.
        copy.SendMessage("Start");
        return copy;
    }
}

public class GameObject : Object
{
    public string name;
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    /// <summary>
    /// Inactive objects are found too, unlike Unity, whose Find returns only active ones.
    /// </summary>
    public static GameObject Find(string name) => scene.Find(g => g.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) => activeSelf = value;

    // Calls the method, public or private, on each component that has it.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            // A missing receiver is silently skipped; Unity by default logs an error.
            method?.Invoke(component, value == null ? null : [value]);
        }
    }
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = new(0, 1);
    public Vector3 right => new(1 - 2 * rotation.z * rotation.z, 2 * rotation.z * rotation.w, 0);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Collider2D : Component
{
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    // One fixed step of 0.02 s on a unit mass.
    public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> held = new();
    public static HashSet<string> released = new();

    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetButton(string buttonName) => held.Contains(buttonName);
    public static bool GetButtonUp(string buttonName) => released.Contains(buttonName);
}
