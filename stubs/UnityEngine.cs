// A plain stand-in for the Unity engine: what src/ calls and example/ needs; no physics, rendering or networking.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Numerics = System.Numerics;

namespace UnityEngine;

public class SerializeField : Attribute { }

public class ScriptableObject { }

public class Texture2D { }

public enum KeyCode { Space, Escape }

public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
}

public static class Time
{
    public static float deltaTime;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class QualitySettings
{
    public static string[] names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
    /// <summary>
    /// The names and the starting level 3 are fixed here, whereas Unity reads both from the
    /// project's quality settings.
    /// </summary>
    private static int level = 3;

    public static int GetQualityLevel() => level;
    public static void SetQualityLevel(int index) => level = index;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keys = new(), lastKeys = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public static Vector3 ClampMagnitude(Vector3 vector, float maxLength) =>
        vector.magnitude > maxLength ? vector * (maxLength / vector.magnitude) : vector;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    private Numerics.Quaternion q;

    public static Quaternion Euler(float x, float y, float z) =>
        new() { q = Numerics.Quaternion.CreateFromYawPitchRoll(y / 57.29578f, x / 57.29578f, z / 57.29578f) };
    public static Quaternion operator *(Quaternion a, Quaternion b) => new() { q = a.q * b.q };
    public static Vector3 operator *(Quaternion a, Vector3 v)
    {
        var r = Numerics.Vector3.Transform(new Numerics.Vector3(v.x, v.y, v.z), a.q);
        return new(r.X, r.Y, r.Z);
    }
}

public class Transform
{
    public Quaternion localRotation = Quaternion.Euler(0f, 0f, 0f);

    /// <summary>
    /// forward reads only the local rotation, because this stub has no parents; Unity's forward
    /// follows the world rotation.
    /// </summary>
    public Vector3 forward => localRotation * new Vector3(0f, 0f, 1f);
    public Vector3 right => localRotation * new Vector3(1f, 0f, 0f);
    public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
}

public class GameObject
{
    public static List<GameObject> scene = new();
    private readonly List<MonoBehaviour> components = new();
    public Transform transform = new();
    public bool activeSelf = true;

    public GameObject() => scene.Add(this);

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // The player loop, once a frame: Start once, then FixedUpdate, then Update, called by name.
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        var behaviours = scene.SelectMany(o => o.components).ToList();
        foreach (var message in new[] { "Start", "FixedUpdate", "Update" })
        {
            foreach (var b in behaviours.Where(b => b.enabled && b.gameObject.activeSelf && !(message == "Start" && b.started)))
            {
                b.started = true;
                b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
            }
        }
        Input.lastKeys = Input.keys;
        // Keys are cleared after each frame, so a held key has to be sent again every frame,
        // whereas Unity reports it for as long as it is held.
        Input.keys = new();
        Input.axes.Clear();
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public bool enabled = true;
    internal bool started;

    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Rigidbody
{
    /// <summary>
    /// The velocity is only stored: nothing moves the body or adds gravity, as Unity's physics
    /// would.
    /// </summary>
    public Vector3 velocity;
    public float mass = 1f;
}

public class WheelCollider
{
    public float steerAngle, motorTorque;
}
