// Stand-in for the Unity engine (UnityEngine): built-in components (renderers, camera, particles, animation, audio, colliders, text mesh).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        internal Material _mat;
        internal bool instanced;
        public bool enabled { get; set; } = true;
        public Material material
        {
            get
            {
                if (!instanced) { _mat = _mat != null ? new Material(_mat) { _name = _mat.name + " (Instance)" } : new Material(); instanced = true; }
                return _mat;
            }
            set { _mat = value; instanced = true; }
        }
        public Material sharedMaterial
        {
            get => _mat ?? (_mat = new Material());
            set { _mat = value; instanced = false; }
        }
        /// <summary>
        /// This is a box centred on the object's position, with its world scale as its size;
        /// Unity's renderer bounds enclose the drawn geometry instead.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
        public int sortingOrder { get; set; }
        internal override void OnCloned(Component source) { instanced = false; }
    }

    public class MeshRenderer : Renderer { }

    public sealed class MeshFilter : Component
    {
        Mesh _mesh;
        bool instanced;
        public Mesh mesh
        {
            get
            {
                if (!instanced)
                {
                    var m = new Mesh { _name = _mesh != null ? _mesh.name + " Instance" : "" };
                    if (_mesh != null) { m.vertices = _mesh.vertices; m.uv = _mesh.uv; m.triangles = _mesh.triangles; m.colors = _mesh.colors; }
                    _mesh = m; instanced = true;
                }
                return _mesh;
            }
            set { _mesh = value; instanced = true; }
        }
        public Mesh sharedMesh { get => _mesh; set { _mesh = value; instanced = false; } }
        internal override void OnCloned(Component source) { instanced = false; }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public sealed class Camera : Behaviour
    {
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        float aspect => (float)Screen.width / Screen.height;

        /// <summary>
        /// This takes the first camera FindObjects returns, whatever its tag; Unity's Camera.main
        /// takes the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.FindObjects(typeof(Camera), true, true) is var l && l.Count > 0 ? (Camera)l[0] : null;

        float HalfHeight(float dist) => orthographic ? orthographicSize : dist * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        /// <summary>The ray from the camera through the screen point.</summary>
        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 origin = ScreenToWorldPoint(new Vector3(p.x, p.y, 0));
            return new Ray(origin, ScreenToWorldPoint(new Vector3(p.x, p.y, 1)) - origin);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float hh = HalfHeight(p.z), nx = (p.x / Screen.width) * 2f - 1f, ny = (p.y / Screen.height) * 2f - 1f;
            return transform.TransformPoint(new Vector3(nx * hh * aspect, ny * hh, p.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = transform.InverseTransformPoint(p);
            float hh = HalfHeight(l.z);
            return new Vector3((l.x / (hh * aspect) + 1f) / 2f * Screen.width, (l.y / hh + 1f) / 2f * Screen.height, l.z);
        }
    }

    public sealed class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position { get; set; }
            public float lifetime { get; set; }
            public float startLifetime { get; set; }
            public Color32 color { get; set; }
        }

        Particle[] particles = new Particle[0];
        public Color startColor { get; set; } = Color.white;
        public int maxParticles { get; set; } = 1000;
        /// <summary>
        /// This does nothing, where Unity starts emitting, so the only particles are those
        /// SetParticles stored.
        /// </summary>
        public void Play() { }
        public int GetParticles(Particle[] buffer)
        {
            int n = Math.Min(buffer.Length, particles.Length);
            Array.Copy(particles, buffer, n);
            return n;
        }
        public void SetParticles(Particle[] buffer, int size)
        {
            particles = new Particle[Math.Min(Math.Min(size, buffer.Length), maxParticles)];
            Array.Copy(buffer, particles, particles.Length);
        }
        internal override void OnCloned(Component source) { particles = (Particle[])particles.Clone(); }
    }

    public sealed class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public sealed class AnimationState
    {
        public bool enabled { get; set; }
        public float time { get; set; }
        public float length => clip != null ? clip.length : 0f;
        public AnimationClip clip { get; set; }
    }

    public sealed class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        AnimationClip _clip;
        public AnimationClip clip { get => _clip ?? (_clip = new AnimationClip { _name = "" }); set => _clip = value; }
        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out var s))
                    states[name] = s = new AnimationState { clip = clip.name == name ? clip : new AnimationClip { _name = name } };
                return s;
            }
        }
        public bool Play() => Play(clip.name);
        /// <summary>
        /// Any name plays here, with a state and clip made for it on first use, and the call always
        /// returns true; Unity returns false when it can't play the named animation.
        /// </summary>
        public bool Play(string animation)
        {
            foreach (var s in states.Values) s.enabled = false;
            var st = this[animation ?? ""];
            st.enabled = true; st.time = 0;
            return true;
        }
        public void Stop() { foreach (var s in states.Values) { s.enabled = false; s.time = 0; } }
        /// <summary>
        /// This does nothing, where Unity applies the current states' poses.
        /// </summary>
        public void Sample() { }
        public void Rewind(string name) => this[name].time = 0;
        internal override void OnCloned(Component source) { states = new Dictionary<string, AnimationState>(); }
    }

    public sealed class AudioSource : Behaviour
    {
        bool playing, paused;
        float position, startedAt;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool isPlaying => playing;
        /// <summary>What the source has sounded, in order: each Play of its clip and each one-shot, muted ones left out.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        /// <summary>The playback position: it runs while playing; a pause keeps it, a stop rewinds it.</summary>
        public float time => playing ? position + Time.time - startedAt : position;
        /// <summary>
        /// The clip has no length here, so, unlike Unity, isPlaying stays true and time keeps
        /// running until Pause or Stop, even without loop.
        /// </summary>
        public void Play()
        {
            if (clip == null) return;
            if (!paused) position = 0;
            playing = true; paused = false; startedAt = Time.time;
            Sound(clip);
        }
        public void Pause() { if (playing) { position = time; playing = false; paused = true; } }
        public void UnPause() { if (paused) { playing = true; paused = false; startedAt = Time.time; } }
        public void Stop() { playing = paused = false; position = 0; }
        public void PlayOneShot(AudioClip clip) => Sound(clip);
        void Sound(AudioClip c) { if (c != null && !mute) played.Add(c); }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
    }

    public sealed class Rigidbody : Component
    {
    }

    public enum TextAlignment { Left = 0, Center = 1, Right = 2 }
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }

    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public TextAlignment alignment { get; set; }
        public Font font { get; set; }
    }
}
