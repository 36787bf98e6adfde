// Stand-in for the Unity engine: a plain scene of objects and components, only what src/ calls.
using System.Reflection;
namespace UnityEngine;

public class SerializeField : Attribute { }
public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
public class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

public class Object
{
    internal static readonly List<GameObject> scene = [];
    public string name;
    public static GameObject Instantiate(GameObject original) => original.Clone(null);
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        var o = original.Clone(parent);
        o.transform.SetPositionAndRotation(position, rotation);
        return o;
    }
    // Takes the object out of its parent and the scene at once.
    public static void DestroyImmediate(GameObject obj) => obj.Remove();
    // One frame: every component's Update.
    public static void Frame()
    {
        // Only non-public Update methods are found, so a public Update is skipped here, unlike
        // Unity, which calls Update whatever its access.
        foreach (var c in scene.ToList().SelectMany(g => g.components.ToList()))
            c.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

public class GameObject : Object
{
    internal readonly List<Component> components = [];
    public string tag;
    public Transform transform;
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
    /// </summary>
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag).ToArray();
    internal GameObject Clone(Transform parent)
    {
        // The copy keeps the original's name, unlike Unity, whose Instantiate appends "(Clone)".
        var o = new GameObject(name) { tag = tag };
        (o.transform.localPosition, o.transform.rotation) = (transform.localPosition, transform.rotation);
        o.transform.SetParent(parent);
        foreach (var c in components.Where(c => c is not Transform)) c.CopyTo(o);
        foreach (var child in transform.children) child.gameObject.Clone(o.transform);
        return o;
    }
    internal void Remove()
    {
        transform.SetParent(null);
        scene.Remove(this);
        foreach (var child in transform.children.ToList()) child.gameObject.Remove();
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal void CopyTo(GameObject o)
    {
        var c = (Component)MemberwiseClone();
        c.gameObject = o;
        o.components.Add(c);
    }
}

public class MonoBehaviour : Component { }
public class MeshRenderer : Component { public Bounds bounds; }
public class Camera : Component
{
    public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();
}

public class Transform : Component
{
    internal readonly List<Transform> children = [];
    public Transform parent { get; private set; }
    public Vector3 localPosition;
    public Quaternion rotation;
    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
    public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
    public void SetParent(Transform p)
    {
        parent?.children.Remove(this);
        parent = p;
        p?.children.Add(this);
    }
    public Vector3 position
    {
        // Only the parent's position is added, so a parent's rotation or scale never moves a child
        // here, unlike Unity, which applies both.
        get => (parent?.position ?? default) + localPosition;
        set => localPosition = value - (parent?.position ?? default);
    }
    public void SetPositionAndRotation(Vector3 position, Quaternion rotation) => (this.position, this.rotation) = (position, rotation);
}
public class RectTransform : Transform { }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
}
public record struct Vector2Int(int x, int y);
public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion identity => default;
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
    public static Quaternion LookRotation(Vector3 d)
    {
        var toDegrees = 180 / MathF.PI;
        return Euler(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees, MathF.Atan2(d.x, d.z) * toDegrees, 0);
    }
}
public record struct Color(float r, float g, float b, float a = 1);
public record struct Bounds(Vector3 size);

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
public static class Resources
{
    // Stored by path by the editor's part.
    public static readonly Dictionary<string, Object> assets = [];
    public static Object Load(string path) => assets.GetValueOrDefault(path);
}
