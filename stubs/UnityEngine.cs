// Stand-in for the Unity engine: only the members that the plugin, its tests and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Writes to the console instead of Unity's player log, which lets the tests capture it.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public struct Vector2 { public float x, y; }

    public struct Vector3 { public float x, y, z; }

    public class Component
    {
        internal List<Component> components = [];

        public Component() => components.Add(this);

        public Transform transform => GetComponent<Transform>();

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 localPosition;
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        public Vector2 sizeDelta;

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            if (axis == Axis.Horizontal) sizeDelta.x = size; else sizeDelta.y = size;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;

        public Text() => components.Add(new RectTransform { components = components });
    }
}
