// Stand-in for the Unity engine's built-in components and assets (colliders, rigidbodies,
// particles, lights, materials, shaders, meshes, audio, animation): they hold the values the
// scripts set and read back; nothing is simulated, rendered or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        /// <summary>
        /// Looks only on the collider's own object; Unity's also finds a Rigidbody on a parent.
        /// </summary>
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    /// <summary>What OnCollisionEnter receives; the host makes one for the object hit.</summary>
    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; }
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public bool isKinematic;
        public Vector3 velocity;

        /// <summary>An impulse away from position, scaled by 1 − distance/radius and divided by mass.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius,
            float upwardsModifier, ForceMode mode)
        {
            var offset = transform.position - explosionPosition;
            // upwardsModifier and mode are ignored and velocity changes at once by force over
            // mass; Unity lifts the explosion point by upwardsModifier and applies the force by
            // ForceMode during physics.
            velocity = velocity + offset.normalized * (explosionForce * (1 - offset.magnitude / explosionRadius) / mass);
        }
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1, startSpeed = 5, startLifetime = 5;
        public Color startColor = Color.white;
        public bool isPlaying { get; private set; }
        bool emitting = true;

        public EmissionModule emission => new EmissionModule(this);
        /// <summary>
        /// Does nothing; Unity's removes all live particles.
        /// </summary>
        public void Clear() { }
        public void Play() => isPlaying = true;

        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }
            public bool enabled { get => system.emitting; set => system.emitting = value; }
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color = Color.white;
        public Vector4 GetVector(string name) => vectors.TryGetValue(name, out var v) ? v : default;
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var f) ? f : 0;
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    public static class Shader
    {
        static readonly HashSet<string> keywords = new HashSet<string>();
        public static void EnableKeyword(string keyword) => keywords.Add(keyword);
        public static void DisableKeyword(string keyword) => keywords.Remove(keyword);
        public static bool IsKeywordEnabled(string keyword) => keywords.Contains(keyword);
    }

    public class Mesh : Object
    {
        Vector3[] _vertices = new Vector3[0], _normals = new Vector3[0];
        public Vector3[] vertices { get => (Vector3[])_vertices.Clone(); set => _vertices = (Vector3[])value.Clone(); }
        public Vector3[] normals { get => (Vector3[])_normals.Clone(); set => _normals = (Vector3[])value.Clone(); }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once set; Unity's turns false when playback ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class AudioListener : Behaviour { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var b) && b;
    }

    public class Animation : Behaviour
    {
        string playing;
        public bool Play(string animation) { playing = animation; return true; }
        public bool IsPlaying(string name) => playing == name;
    }
}
