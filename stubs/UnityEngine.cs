// Stand-in for the Unity engine: just enough of it for the scripts in src/ to run.
global using Vector2 = System.Numerics.Vector2;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.InputSystem;

namespace UnityEngine;

public static class Vector2Extensions
{
    extension(Vector2 v)
    {
        public float x => v.X;
        public float y => v.Y;
        public static Vector2 right => Vector2.UnitX;
    }
}

public class SerializeFieldAttribute : Attribute { }

public class WaitForFixedUpdate { }

public enum ForceMode2D { Impulse }

public static class Time
{
    /// <summary>
    /// Fixed here; Unity updates it every frame.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public record struct LayerMask(string layer)
{
    public static LayerMask GetMask(string layer) => new(layer);
}

public class GameObject(string layer, params MonoBehaviour[] components)
{
    public string layer = layer;
    public Vector2 position, velocity;
    public MonoBehaviour[] components = components;
    public GameObject transform => this;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public GameObject transform => gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) PlayerLoop.coroutines.Add(routine);
    }
    /// <summary>
    /// Removes at once, while Unity delays destruction until after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => PlayerLoop.scene.Remove(obj);
    public static GameObject Instantiate(GameObject original) =>
        PlayerLoop.Add(new(original.layer, [.. original.components.Select(c => (MonoBehaviour)c.MemberwiseClone())]));
}

public class Rigidbody2D : MonoBehaviour
{
    /// <summary>
    /// Ignores the mode and mass; Unity adds an impulse divided by the body's mass.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => gameObject.velocity += force;
}

public class CircleCollider2D : MonoBehaviour
{
    /// <summary>
    /// Matches layer names within 0.5 units of any object, not actual collider contacts as in
    /// Unity.
    /// </summary>
    public bool IsTouchingLayers(LayerMask mask) =>
        PlayerLoop.scene.Exists(o => o.layer == mask.layer && Vector2.Distance(o.position, transform.position) <= 0.5f);
}

public static class PlayerLoop
{
    public static List<GameObject> scene = [];
    public static List<IEnumerator> coroutines = [];
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static void Serialize(object script, object fields)
    {
        foreach (var p in fields.GetType().GetProperties())
            script.GetType().GetField(p.Name, Private).SetValue(script, p.GetValue(fields));
    }

    public static GameObject Add(GameObject obj)
    {
        scene.Add(obj);
        foreach (var c in obj.components) c.gameObject = obj;
        Send("Awake", obj);
        Send("Start", obj);
        return obj;
    }

    public static void Run()
    {
        while (Console.ReadLine() is string line)
        {
            InputAction.line = line;
            Send("FixedUpdate", scene);
            foreach (var o in scene) o.position += o.velocity * Time.deltaTime;
            coroutines.RemoveAll(c => !c.MoveNext());
            Send("Update", scene);
            Console.WriteLine(string.Join(" ", scene.Select(o => o.layer + o.position.ToString("0.00"))));
        }
    }

    static void Send(string message, params IEnumerable<GameObject> objects)
    {
        foreach (var c in objects.SelectMany(o => o.components).ToList())
            c.GetType().GetMethod(message, Private)?.Invoke(c, null);
    }
}
