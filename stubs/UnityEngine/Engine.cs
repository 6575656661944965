// A stand-in for the Unity engine: objects, components, transforms, input, the frame loop, rays and
// bodies, with only the members that the scripts, the example and the tests call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> scene = new();
    static HashSet<Component> started = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        GameObject[] active = scene.Where(go => go.active).ToArray();
        foreach (Component c in active.SelectMany(go => go.components).Where(started.Add).ToArray())
        {
            c.Call("Start");
        }
        foreach (GameObject go in active)
        {
            go.SendMessage("Update");
        }
        // Bodies only move by their velocity, with no gravity, drag or collisions, unlike Unity,
        // where a Rigidbody uses gravity by default and moves in fixed physics steps.
        foreach (Rigidbody body in scene.Select(go => go.GetComponent<Rigidbody>()).Where(b => b))
        {
            body.transform.position += body.velocity * deltaTime;
        }
        Input.keysDown.Clear();
    }
}

public class Object
{
    internal bool destroyed;

    public static implicit operator bool(Object o) => o != null && !o.destroyed;

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject source = original as GameObject ?? (original as Component).gameObject;
        GameObject copy = new GameObject { tag = source.tag, active = source.active };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        copy.components.AddRange(source.components.Select(c => c.CopyTo(copy)));
        // A component original yields the copy's Transform, unlike Unity, which returns the copy's
        // component of the original's type.
        return original is GameObject ? (T)(Object)copy : (T)(Object)copy.transform;
    }

    /// <summary>
    /// Takes effect at once, unlike Unity, which destroys at the end of the frame; a destroyed
    /// component also stays in its object's list and still gets messages.
    /// </summary>
    public static void Destroy(Object obj)
    {
        obj.destroyed = true;
        Engine.scene.Remove(obj as GameObject);
    }

    /// <summary>
    /// Searches inactive objects too, unlike Unity, which by default finds only active ones.
    /// </summary>
    public static T FindObjectOfType<T>() where T : Object
    {
        return Engine.scene.Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public bool active = true;
    public readonly Transform transform = new Transform();
    internal List<Component> components = new();

    public GameObject()
    {
        transform.gameObject = this;
        Engine.scene.Add(this);
    }

    public void SetActive(bool value) => active = value;

    public bool CompareTag(string value) => tag == value;

    /// <summary>
    /// The Transform is not in the component list, so asking for it gives null here, unlike Unity.
    /// </summary>
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component c in components.ToArray())
        {
            c.Call(methodName, value);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal Component CopyTo(GameObject owner)
    {
        Component c = (Component)MemberwiseClone();
        c.gameObject = owner;
        return c;
    }

    internal void Call(string methodName, object value = null)
    {
        MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class MonoBehaviour : Component { }

public class Collider : Component { }

public class Collision
{
    public GameObject gameObject;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 forward => rotation * Vector3.forward;

    public void Translate(Vector3 translation) => position += rotation * translation;

    public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

    public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    /// <summary>
    /// Ignores mass and scales by the frame's deltaTime, where Unity's default force divides by
    /// mass and uses the fixed time step.
    /// </summary>
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;

    public void AddRelativeForce(Vector3 force) => AddForce(transform.rotation * force);
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public int clipsPlayed;

    public void PlayOneShot(AudioClip clip) => clipsPlayed++;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 back => new(0, 0, -1);
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 right => new(1, 0, 0);
    public Vector3 normalized => N.Vector3.Normalize(this);

    public override string ToString() => $"({x}, {y}, {z})";

    public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;
    public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
}

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0, 1);

    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Quaternion(N.Quaternion q)
{
    public static Quaternion identity => new(N.Quaternion.Identity);

    public static Quaternion Euler(float x, float y, float z)
    {
        const float rad = System.MathF.PI / 180;
        return new(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.q * b.q);
    public static Vector3 operator *(Quaternion a, Vector3 v) => N.Vector3.Transform(v, a.q);
}

public record struct Color(float r, float g, float b, float a)
{
    public static Color red => new(1, 0, 0, 1);
}

public struct Ray
{
    public Vector3 origin;
    public Vector3 direction;

    public Ray(Vector3 origin, Vector3 direction) => (this.origin, this.direction) = (origin, direction.normalized);
}

public struct RaycastHit
{
    public Collider collider;
}

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
    {
        hit = default;
        foreach (Collider c in Engine.scene.Select(go => go.GetComponent<Collider>()).Where(c => c))
        {
            // Each collider is a sphere of radius 0.5 about its position; a ray that misses it enters at NaN.
            Vector3 toCentre = c.transform.position - ray.origin;
            float squared = N.Vector3.Dot(toCentre, toCentre);
            float along = N.Vector3.Dot(toCentre, ray.direction);
            float enter = along - System.MathF.Sqrt(0.25f - squared + along * along);
            if (squared > 0.25f && enter >= 0 && enter <= maxDistance)
            {
                maxDistance = enter;
                hit.collider = c;
            }
        }
        return hit.collider;
    }
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> buttons = new();
    public static HashSet<KeyCode> keys = new();
    public static HashSet<KeyCode> keysDown = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static float GetAxisRaw(string axisName) => GetAxis(axisName);
    public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
    public static bool GetKey(KeyCode key) => keys.Contains(key);
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public enum KeyCode { F, W }

public static class Time
{
    public static float deltaTime;
    public static float time;
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max);
}

public static class Random
{
    static System.Random random = new System.Random();

    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Debug
{
    public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
}

public class RangeAttribute : System.Attribute
{
    public RangeAttribute(float min, float max) { }
}
