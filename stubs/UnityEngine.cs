// Stand-in for the Unity engine (not rebuilt here): only what the scripts and the start use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal void CopyTo(GameObject target) { target.Add((Component)MemberwiseClone()); }
    }

    public class MonoBehaviour : Component { }

    public class GameObject
    {
        public Transform transform;
        internal List<Component> components = new List<Component>();
        public GameObject() { transform = AddComponent<Transform>(); }
        public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }
        internal Component Add(Component c) { c.gameObject = this; components.Add(c); return c; }
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        // Calls the method on each component, as the engine calls Awake, Start and Update.
        public void SendMessage(string methodName)
        {
            // Unlike Unity, which by default logs an error when no component has the method, this
            // stub silently does nothing. It also calls only methods that take no parameters.
            foreach (Component c in components.ToArray())
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                {
                    MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                    if (m != null) { m.Invoke(c, null); break; }
                }
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        Transform parentTransform;
        List<Transform> children = new List<Transform>();
        public Transform parent
        {
            get { return parentTransform; }
            // Leaves localPosition unchanged. Unity by default keeps the world position and
            // adjusts localPosition instead.
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }
        public IEnumerator GetEnumerator() { for (int i = 0; i < children.Count; i++) yield return children[i]; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red = new Color(1, 0, 0, 1), green = new Color(0, 1, 0, 1);
        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
    }

    public static class Time
    {
        /// <summary>
        /// A plain field set by hand; in Unity this is read-only and the engine sets it each frame.
        /// </summary>
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
    }
}
