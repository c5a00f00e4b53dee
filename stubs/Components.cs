// A plain stand-in for the Unity engine's physics, rendering, audio, animation and camera parts, not Unity's code:
// only the members that the scripts, the tests and the example call. Nothing is simulated, rendered or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public static class Physics2D {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        // there is no physics world: a ray hits nothing
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) => new RaycastHit2D();
    }

    public struct RaycastHit2D {
        public Collider2D collider;
    }

    public struct LayerMask {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
    }

    public class Rigidbody2D : Component {
        public float mass = 1;
        public Vector2 velocity;

        // Unity's default force mode: the force acts for one fixed step
        public void AddForce(Vector2 force) { velocity += force / mass * 0.02f; }
    }

    public class Collider2D : Behaviour {
        public bool isTrigger;
    }

    public class CircleCollider2D : Collider2D { }

    public class PolygonCollider2D : Collider2D {
        readonly Dictionary<int, Vector2[]> paths = new Dictionary<int, Vector2[]>();
        public Vector2[] GetPath(int index) => paths[index];
        public void SetPath(int index, Vector2[] points) { paths[index] = points; }
    }

    public class Renderer : Component {
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class Material {
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        public void SetTextureScale(string name, Vector2 value) { scales[name] = value; }
        public Vector2 GetTextureScale(string name) => scales[name];
    }

    public class MeshFilter : Component {
        public Mesh mesh;
    }

    public class Mesh {
        public Vector3[] vertices;
        public int[] triangles;
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; }
    }

    public class LineRenderer : Renderer {
        public Color startColor, endColor;
        public float startWidth = 1, endWidth = 1;
        Vector3[] positions = new Vector3[0];
        public int positionCount { get => positions.Length; set => Array.Resize(ref positions, value); }
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        public Vector3 GetPosition(int index) => positions[index];
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        /// <summary>
        /// Play and Stop have empty bodies, so no clip plays or stops, unlike Unity's AudioSource.
        /// </summary>
        public void Play() { }
        public void Stop() { }
    }

    public class Animator : Behaviour {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) { floats[name] = value; }
        /// <summary>
        /// A name that was never set throws KeyNotFoundException here, while Unity's Animator logs
        /// a warning and returns 0.
        /// </summary>
        public float GetFloat(string name) => floats[name];
    }

    public class Camera : Behaviour {
        static readonly List<Camera> cameras = new List<Camera>();
        public Camera() { cameras.Add(this); }

        public static Camera main => cameras.FirstOrDefault(camera => camera != null && camera.enabled && camera.tag == "MainCamera");

        // a plain orthographic view, orthographicSize 5, on a 1920 x 1080 screen
        public Vector3 WorldToScreenPoint(Vector3 position) {
            const float pixelsPerUnit = 1080 / (2 * 5f);
            Vector3 local = position - transform.position;
            return new Vector3(960 + local.x * pixelsPerUnit, 540 + local.y * pixelsPerUnit, local.z);
        }
    }

    public static class RenderSettings {
        public static Color ambientLight;
    }

    public static class QualitySettings {
        public static int pixelLightCount;
    }
}

namespace UnityEngine.Audio {
    public class AudioMixer : Object {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        /// <summary>
        /// This accepts any name and returns true, while Unity returns false when no exposed
        /// parameter has that name.
        /// </summary>
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }

    public class AudioMixerSnapshot : Object {
        public AudioMixer audioMixer;
        // what the snapshot sets on its mixer, as Unity's editor would give it
        public Dictionary<string, float> values = new Dictionary<string, float>();

        /// <summary>
        /// timeToReach is ignored and every value lands at once, while Unity blends the mixer
        /// toward the snapshot over that time.
        /// </summary>
        public void TransitionTo(float timeToReach) {
            foreach (var value in values) audioMixer.SetFloat(value.Key, value.Value);
        }
    }
}

namespace UnityEngine.Events {
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent {
        UnityAction calls;
        public void AddListener(UnityAction call) { calls += call; }
        public void Invoke() { calls?.Invoke(); }
    }
}
