// Plain stand-in for Unity: what the scripts and example/ call.
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class Sprite { }

public class GameObject {
    public static List<GameObject> scene = new();
    List<Component> components = new();
    public string tag;
    public int layer;
    public Transform transform;

    public GameObject() {
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new() {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public void SendMessage(string name) {
        foreach (var c in components)
            if (c.GetType().GetMethod(name, Instance | Public | NonPublic) is { } m)
                m.Invoke(c, new object[m.GetParameters().Length]);
    }
}

public class Component {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Removes the object from the scene at once, whereas Unity delays destruction until after the
    /// current update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class MonoBehaviour : Component { }

public class Transform : Component {
    Transform parent;
    List<Transform> children = new();
    public Vector3 localPosition;
    public Quaternion localRotation;
    /// <summary>
    /// Adds localPosition to the parent's position without applying the parent's rotation, unlike
    /// Unity, where the parent's rotation and scale turn and stretch the offset.
    /// </summary>
    public Vector3 position => (parent?.position ?? default) + localPosition;
    public Vector3 forward => Turn(new(0, 0, 1));
    public Vector3 up => Turn(Vector3.up);
    Vector3 Turn(Vector3 v) => parent?.Turn(localRotation * v) ?? localRotation * v;
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform p) => (parent = p).children.Add(this);
    public void Translate(float x, float y, float z) => localPosition += Turn(new(x, y, z));
}

public class Rigidbody : Component { public Vector3 velocity; }
public class Collider : Component { }

public struct RaycastHit { public Collider collider; }

// A bit per layer.
public enum LayerMask { }

public static class Physics {
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, LayerMask layerMask) {
        hit = default;
        foreach (var o in GameObject.scene) {
            Vector3 d = o.transform.position + origin * -1;
            float t = Vector3.Dot(d, direction);
            // Treats each object with a Collider as a ball of radius 0.5 at its position and keeps
            // the nearest hit, unlike Unity, which tests the collider's real shape.
            if (o.GetComponent<Collider>() is { } c && ((int)layerMask >> o.layer & 1) == 1 && t >= 0 && t <= maxDistance && Vector3.Dot(d, d) - t * t <= 0.25f)
                (maxDistance, hit.collider) = (t, c);
        }
        return hit.collider != null;
    }
}

public record struct Vector2(float x, float y) {
    public static Vector2 Scale(Vector2 a, Vector2 b) => new(a.x * b.x, a.y * b.y);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
}

public record struct Vector3(float x, float y, float z) {
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static Vector3 Cross(Vector3 a, Vector3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

// In radians; the default turns nothing.
public record struct Quaternion(float angle, Vector3 axis) {
    public static Quaternion AngleAxis(float degrees, Vector3 axis) => new(degrees * MathF.PI / 180, axis);
    public static Vector3 operator *(Quaternion q, Vector3 v) =>
        v * MathF.Cos(q.angle) + Vector3.Cross(q.axis, v) * MathF.Sin(q.angle) + q.axis * (Vector3.Dot(q.axis, v) * (1 - MathF.Cos(q.angle)));
}

public static class Mathf {
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
}

public enum KeyCode { Space }

public static class Input {
    public static Dictionary<string, float> axes = new();
    public static string keyDown;
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static float GetAxisRaw(string name) => GetAxis(name);
    public static bool GetKeyDown(string name) => name == keyDown;
    public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
}

public static class Time { public static float deltaTime => 0.02f; }
public enum CursorLockMode { None, Locked }

public static class Cursor { public static CursorLockMode lockState; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
