// Stand-in for Unity's built-in components and assets. They keep their state so a run can read it;
// nothing is drawn, played aloud or simulated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here, while Unity's Shader.Find returns null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Texture : Object { }

    /// <summary>Pixels in memory; PNG bytes through the BigGustave package.</summary>
    public class Texture2D : Texture
    {
        public int width { get; }
        public int height { get; }
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public Color[] GetPixels() => (Color[])pixels.Clone();
        public void SetPixels(Color[] colors) => pixels = (Color[])colors.Clone();
        /// <summary>
        /// Does nothing in this stub. In Unity, Apply uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }
        public byte[] EncodeToPNG()
        {
            var b = BigGustave.PngBuilder.Create(width, height, true);
            for (int i = 0; i < pixels.Length; i++)
            {
                Color c = pixels[i];
                b.SetPixel(new BigGustave.Pixel(B(c.r), B(c.g), B(c.b), B(c.a), false), i % width, height - 1 - i / width);
            }
            using var ms = new MemoryStream();
            b.Save(ms);
            return ms.ToArray();
        }
        static byte B(float v) => (byte)Math.Round(Mathf.Clamp01(v) * 255);
        internal static Texture2D FromPNG(byte[] data)
        {
            BigGustave.Png png = BigGustave.Png.Open(data);
            var t = new Texture2D(png.Width, png.Height);
            for (int i = 0; i < t.pixels.Length; i++)
            {
                BigGustave.Pixel p = png.GetPixel(i % t.width, t.height - 1 - i / t.width);
                t.pixels[i] = new Color(p.R / 255f, p.G / 255f, p.B / 255f, p.A / 255f);
            }
            return t;
        }
    }

    public class Sprite : Object
    {
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
    }

    public class Material : Object
    {
        public Material(Shader shader) { name = shader?.name ?? ""; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string property, Vector2 offset) => offsets[property] = offset;
        public void CopyPropertiesFromMaterial(Material m)
        {
            color = m.color; mainTexture = m.mainTexture; offsets = new Dictionary<string, Vector2>(m.offsets);
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public class AudioClip : Object
    {
        internal float[] samples = new float[0];
        internal Func<int, float> live;
        internal int frequency = 44100;
        internal int sampleCount => live != null ? (int)(seconds * frequency) : samples.Length;
        internal float Sample(int i) => live != null ? live(i) : samples[i];
        internal float seconds = 1;
        public float length => seconds;
    }

    public class RuntimeAnimatorController : Object { }
    public class GUISkin : Object { }

    public class Renderer : Component
    {
        Material _material;
        public bool enabled { get; set; } = true;
        public Material material { get => _material ??= new Material((Shader)null); set => _material = value; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScaleValue);
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get => material.color; set => material.color = value; }
        public override Bounds bounds => sprite == null ? base.bounds
            : new Bounds(transform.position, Vector3.Scale(sprite.bounds.size, transform.lossyScaleValue));
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        internal virtual Vector3 Size => Vector3.one;
        internal bool Contains(Vector3 p)
        {
            Vector3 s = Vector3.Scale(Size, transform.lossyScaleValue), c = transform.position;
            return Math.Abs(p.x - c.x) <= Math.Abs(s.x) / 2 && Math.Abs(p.y - c.y) <= Math.Abs(s.y) / 2;
        }
    }
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        internal override Vector3 Size => size;
    }
    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        internal override Vector3 Size => Vector3.one * radius * 2;
    }
    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }

    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public void AddRelativeForce(float x, float y, float z) => AddRelativeForce(new Vector3(x, y, z), ForceMode.Force);
        /// <summary>
        /// Only velocity changes here, and mass is ignored. Acceleration adds the force whole,
        /// where Unity scales it by the time step as it does for Force.
        /// </summary>
        public void AddRelativeForce(Vector3 f, ForceMode mode) =>
            velocity += transform.rotation * f * (mode == ForceMode.Force ? Time.fixedDeltaTime : 1);
    }
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1;
        public void AddForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
    }

    public class Light : Behaviour { }
    public class GUIText : Behaviour { public string text { get; set; } }
    public class TextMesh : Component
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
        public bool isPlaying { get; private set; }
        public void Play(bool withChildren) => isPlaying = true;
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => state == name;
    }

    /// <summary>Keeps the state last played and the parameters set; no transitions run by themselves.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public readonly List<string> Triggers = new List<string>();
        /// <summary>How many times each state was started (played or crossfaded to).</summary>
        public readonly Dictionary<string, int> Starts = new Dictionary<string, int>();
        public string State { get; private set; } = "";
        public float speed { get; set; } = 1;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public void Play(string state) => Begin(state);
        public void Play(string state, int layer) => Begin(state);
        public void Play(string state, int layer, float time) => Begin(state);
        public void CrossFade(string state, float duration) => Begin(state);
        void Begin(string state) { State = state; Starts[state] = Starts.GetValueOrDefault(state) + 1; }
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
        public void SetTrigger(string name) => Triggers.Add(name);
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { state = State };
    }

    public class AudioSource : Behaviour
    {
        AudioClip _clip;
        double startedAt;
        bool playing;
        public AudioClip clip { get => _clip; set { _clip = value; playing = false; } }
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public bool loop { get; set; }
        /// <summary>Every clip played with PlayOneShot, in order.</summary>
        public readonly List<AudioClip> OneShots = new List<AudioClip>();
        public bool isPlaying => playing && _clip != null && (loop || Time.time - startedAt < _clip.length);
        public int timeSamples
        {
            get => _clip == null ? 0 : (int)((Time.time - startedAt) * _clip.frequency);
            set => startedAt = Time.time - (double)value / (_clip?.frequency ?? 44100);
        }
        public void Play() { playing = true; startedAt = Time.time; }
        public void Stop() => playing = false;
        public void PlayOneShot(AudioClip c) => OneShots.Add(c);
        /// <summary>
        /// The volumeScale argument is ignored, while Unity scales the one-shot's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) => OneShots.Add(c);

        /// <summary>The samples being played now (silence when nothing plays).</summary>
        public void GetOutputData(float[] samples, int channel)
        {
            // The channel argument is ignored, and every channel gets the same clip samples.
            Array.Clear(samples, 0, samples.Length);
            int n = _clip?.sampleCount ?? 0;
            if (!isPlaying || n == 0) return;
            int at = timeSamples;
            for (int i = 0; i < samples.Length; i++)
            {
                int j = at - samples.Length + i;
                if (j >= 0 && (loop || j < n)) samples[i] = _clip.Sample(j % n) * volume;
            }
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public static class RenderSettings
    {
        public static float ambientIntensity { get; set; } = 1;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        public readonly Dictionary<string, float> Values = new Dictionary<string, float>();
        /// <summary>
        /// Any name is stored and gives true, while Unity returns false for a parameter the mixer
        /// does not expose.
        /// </summary>
        public bool SetFloat(string name, float value) { Values[name] = value; return true; }
        /// <summary>
        /// Only names set through SetFloat are found here; for any other name this returns false.
        /// </summary>
        public bool GetFloat(string name, out float value) => Values.TryGetValue(name, out value);
    }
}
