// Stand-in for the Unity engine: only the parts that the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine;

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { name = original.name, transform = new Transform { position = position, rotation = rotation } };
        foreach (var component in original.components) copy.Add((MonoBehaviour)component.MemberwiseClone());
        return copy;
    }

    /// <summary>
    /// Unlike Unity, no OnDestroy runs and the object never compares equal to null; only its
    /// component list is cleared.
    /// </summary>
    public static void Destroy(Object obj) => (obj as GameObject)?.components.Clear();
}

public class GameObject : Object
{
    public Transform transform = new();
    internal List<MonoBehaviour> components = new();

    public T AddComponent<T>() where T : MonoBehaviour, new() => Add(new T());

    internal T Add<T>(T component) where T : MonoBehaviour
    {
        component.gameObject = this;
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Components without the method are skipped silently, whereas Unity's default options report
    /// an error when no component has it.
    /// </summary>
    public void SendMessage(string methodName) => components.ForEach(c => Call(c, methodName));

    static void Call(object target, string methodName) =>
        target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public struct Vector3 { }

public struct Quaternion { }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class TextAsset
{
    public string text;
}

public static class Resources
{
    public static T Load<T>(string path) where T : TextAsset, new() =>
        new T { text = File.ReadAllText($"{AppContext.BaseDirectory}Resources/{path}.json") };
}

public static class JsonUtility
{
    public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
}

public static class Random
{
    public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
}

public class AddComponentMenu : Attribute
{
    public AddComponentMenu(string menuName) { }
}
