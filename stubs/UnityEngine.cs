// Stands in for the Unity engine: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public enum ForceMode { Force, VelocityChange }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 in this stub; Unity's Time.deltaTime is the measured time of the last
        /// frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class Input
    {
        public static string held;
        public static bool GetKey(string name) => name == held;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class GameObject
    {
        public string tag;
        public bool activeSelf = true;
        public Transform transform = new();
        public Component[] components;

        public GameObject(string tag, params Component[] components)
        {
            this.tag = tag;
            this.components = components;
            foreach (var c in components)
                c.gameObject = this;
            Engine.components.AddRange(components);
        }

        /// <summary>
        /// Only sets the flag, so the stub still runs an inactive object's scripts, which Unity
        /// stops.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// A name with no receiving method does nothing here, where Unity's default logs an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components)
                c.Call(methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 position => transform.position;

        /// <summary>
        /// No mass, gravity or collisions act on this stub body, unlike Unity's Rigidbody.
        /// </summary>
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) =>
            velocity += new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.deltaTime : 1);
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;

        public void Invoke(string methodName, float time) =>
            Engine.pending.Add((this, methodName, Engine.frame + (int)Math.Round(time / Time.deltaTime)));
    }

    // The active scene's scripts and Invokes, and the frame that the host runs.
    public static class Engine
    {
        public static List<Component> components = new();
        public static List<(MonoBehaviour script, string name, int frame)> pending = new();
        public static int frame;

        public static void Frame()
        {
            Send("FixedUpdate");
            foreach (var body in components.OfType<Rigidbody>())
                body.transform.position += body.velocity * Time.deltaTime;
            Send("Update");
            frame++;
            foreach (var p in pending.ToList())
                if (p.frame <= frame && pending.Remove(p))
                    p.script.Call(p.name);
        }

        static void Send(string methodName)
        {
            foreach (var script in components.OfType<MonoBehaviour>())
                if (script.enabled)
                    script.Call(methodName);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record Scene(string name, int buildIndex);

    public static class SceneManager
    {
        public static string[] scenes;
        public static Action<Scene> sceneLoaded;
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(scenes, sceneName));

        /// <summary>
        /// Loads at once inside the call, where Unity finishes LoadScene in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.components.Clear();
            Engine.pending.Clear();
            active = new Scene(scenes[sceneBuildIndex], sceneBuildIndex);
            sceneLoaded(active);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
