// Stand-in for the Unity engine's values and static services (vectors, maths, time, saved
// preferences, the application, quality settings, the log, physics queries): the members the
// scripts call, done plainly in memory, with no physics simulation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
        public static float Round(float f) => (float)Math.Round(f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        public static float Repeat(float t, float length) => t - Floor(t / length) * length;

        /// <summary>Smooth value noise in 0..1: lattice values blended with a smoothstep.</summary>
        public static float PerlinNoise(float x, float y)
        {
            int xi = (int)Math.Floor(x), yi = (int)Math.Floor(y);
            float u = Smooth(x - xi), v = Smooth(y - yi);
            return Lerp(Lerp(Lattice(xi, yi), Lattice(xi + 1, yi), u), Lerp(Lattice(xi, yi + 1), Lattice(xi + 1, yi + 1), u), v);
        }

        static float Smooth(float t) => t * t * (3 - 2 * t);

        static float Lattice(int x, int y)
        {
            unchecked
            {
                int h = x * 374761393 + y * 668265263;
                h = (h ^ (h >> 13)) * 1274126177;
                return ((h ^ (h >> 16)) & 0xffff) / 65535f;
            }
        }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>
        /// NextDouble never returns 1, while Unity's Random.value can.
        /// </summary>
        public static float value => (float)rng.NextDouble();
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time => (float)Host.now;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process; Unity's PlayerPrefs are saved and kept
        /// between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        /// <summary>
        /// Only prints the URL; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: " + url);
        /// <summary>
        /// Only prints; Unity quits the player.
        /// </summary>
        public static void Quit() => Console.WriteLine("Application.Quit");
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum ForceMode { Impulse = 1 }

    /// <summary>
    /// OverlapSphere tests each collider by its object's position alone; Unity tests the collider's
    /// shape against the sphere.
    /// </summary>
    public static class Physics
    {
        /// <summary>The colliders of active objects within radius of position.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<Collider>()
                .Where(c => Vector3.Distance(c.transform.position, position) <= radius).ToArray();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored; Unity adds the required component when the script is added.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}
