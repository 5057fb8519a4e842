// A plain stand-in for Unity: only what the scripts and the start call, on flat ground.
namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 down => new(0, -1, 0);
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 back => new(0, 0, -1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
    public static Vector3 operator -(Vector3 a) => new(-a.x, -a.y, -a.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
}

public enum KeyCode { W, LeftControl }

public static class Input
{
    public static string[] words = { };

    public static bool GetMouseButtonDown(int button) => words.Contains("Mouse" + button);
    /// <summary>
    /// True on every frame the key's word is present, unlike Unity, which reports a key down only
    /// in the frame it was pressed.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => GetKey(key);
    public static bool GetKey(KeyCode key) => words.Contains(key.ToString());

    /// <summary>
    /// Reads a word such as MouseX=5 (spaces dropped from the axis name) instead of Unity's
    /// configured axes, giving 0 when none parses.
    /// </summary>
    public static float GetAxis(string axisName) => float.TryParse(words.FirstOrDefault(w => w.StartsWith(axisName.Replace(" ", "") + "="))?.Split('=')[1], out float value) ? value : 0;
}

public class GameObject
{
    public Transform transform = new();
    public List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position, eulerAngles;
    public Vector3 localScale = new(1, 1, 1);
    public Vector3 localPosition => position;

    public Vector3 forward
    {
        get
        {
            float pitch = eulerAngles.x * MathF.PI / 180, yaw = eulerAngles.y * MathF.PI / 180;
            return new(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
        }
    }
}

public class SphereCollider : Component
{
    public float radius = 0.5f;
}

public enum ForceMode { Impulse, VelocityChange }

public class Rigidbody : Component
{
    public Vector3 velocity;

    public Rigidbody() => Physics.bodies.Add(this);

    /// <summary>
    /// The mode is ignored, unlike Unity, which divides an Impulse by the body's mass.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public struct RaycastHit
{
    public float distance;
}

public static class Physics
{
    public static List<Rigidbody> bodies = new();

    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => SphereCast(origin, 0, direction, out hitInfo, maxDistance);

    public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo.distance = (origin.y - radius) / -direction.y;
        return direction.y < 0 && hitInfo.distance >= 0 && hitInfo.distance <= maxDistance;
    }

    public static void Simulate(float step)
    {
        foreach (Rigidbody body in bodies)
        {
            body.velocity.y -= 9.81f * step;
            body.transform.position += body.velocity * step;
            float rest = body.GetComponent<SphereCollider>().radius * body.transform.localScale.y;
            if (body.transform.position.y < rest)
                (body.transform.position.y, body.velocity.y) = (rest, 0);
        }
    }
}
