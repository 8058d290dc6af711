// A plain stand-in for the Unity engine: the members that src/ calls, and a frame that runs the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public static Vector2 up => new Vector2 { y = 1 };
        public static Vector2 operator *(Vector2 v, float f) => new Vector2 { x = v.x * f, y = v.y * f };
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public struct Quaternion { }

    public enum KeyCode { Space }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static KeyCode? pressed;
        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static System.Random random = new();
        /// <summary>
        /// Max is exclusive here, because NextDouble stays below 1. Unity's float Range includes
        /// max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject { tag = original.tag, layer = original.layer };
            copy.transform = new Transform { position = position, rotation = rotation };
            copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            GameObject.scene.Add(copy);
            return copy;
        }

        /// <summary>
        /// This removes the object at once, while Unity destroys it only after the current frame's
        /// updates.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
    }

    public class GameObject
    {
        public static List<GameObject> scene = new();
        public List<Component> components = new();
        public string tag;
        public int layer;
        public Transform transform = new();
        public bool activeSelf = true;

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.tag == tag);

        /// <summary>
        /// A missing method is skipped silently here. Unity's SendMessage by default logs an error
        /// when no component receives it.
        /// </summary>
        public void SendMessage(string name, object value) => components.ForEach(c => Call(c, name, value));

        static void Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

        /// <summary>
        /// Scripts run even on inactive objects here, unlike Unity, which skips their Start and
        /// Update.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            var running = scene.ToArray();
            var scripts = running.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            Array.ForEach(scripts, script => Call(script, "Update"));
            foreach (var body in running.SelectMany(o => o.components.OfType<Rigidbody2D>()))
            {
                body.velocity.y -= 9.81f * seconds;
                body.position.x += body.velocity.x * seconds;
                body.position.y += body.velocity.y * seconds;
            }
            Input.pressed = null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position, velocity;
    }

    public class Collider2D : Component { }

    public class Collision2D { }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
