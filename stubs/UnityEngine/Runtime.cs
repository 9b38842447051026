// Stand-in for the Unity engine (UnityEngine): time, keys, resources, the loaded level, and plain
// stand-ins for what the engine draws or plays (cameras, textures, materials, animations, particles,
// sound). Nothing is rendered or heard; what the scripts read back is kept.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float realtimeSinceStartup { get; internal set; }
        /// <summary>The game's time scale; real time goes on whatever it is.</summary>
        public static float timeScale = 1f;
        public static float time { get; internal set; }
    }

    public enum KeyCode { None, Escape, Return, Space }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; } = string.Empty;
        public static void LoadLevel(string name) { loadedLevelName = name; }
    }

    public class TextAsset : Object
    {
        public string text { get; private set; }
        public TextAsset(string text) { this.text = text; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        /// <summary>A prefab the host registered under that path, else the text file
        /// Resources/path.txt shipped beside the build; null when there is neither.</summary>
        public static Object Load(string path)
        {
            if (prefabs.TryGetValue(path, out Object prefab)) return prefab;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) } : null;
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class MeshRenderer : Component
    {
        public Material sharedMaterial;
    }

    /// <summary>A perspective camera looking down its local z axis; it draws nothing.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public RenderTexture targetTexture;

        public float aspect
        {
            get { return targetTexture == null ? 1f : (float)targetTexture.width / targetTexture.height; }
        }

        /// <summary>x and y from 0 to 1 across the view, z the distance in front of the camera.</summary>
        public Vector3 WorldToViewportPoint(Vector3 world)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (world - transform.position);
            float halfHeight = p.z * (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            return new Vector3(0.5f + 0.5f * p.x / (halfHeight * aspect), 0.5f + 0.5f * p.y / halfHeight, p.z);
        }
    }

    public class AnimationState
    {
        public string name;
        public float time;
        public float length;
        internal bool playing;
    }

    /// <summary>Clips are known by name and length; Sample would pose the model, which is not drawn here.</summary>
    public class Animation : Behaviour
    {
        // The clips' lengths, which a clone shares; each Animation has its own states.
        public Dictionary<string, float> clips = new Dictionary<string, float>();
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(string clipName, float length) { clips[clipName] = length; }

        public AnimationState this[string clipName]
        {
            get
            {
                if (!states.ContainsKey(clipName))
                    states[clipName] = new AnimationState { name = clipName, length = clips[clipName] };
                return states[clipName];
            }
        }

        public void Play(string clipName)
        {
            Stop();
            this[clipName].playing = true;
        }

        public void Stop()
        {
            foreach (AnimationState s in states.Values) s.playing = false;
        }

        public bool IsPlaying(string clipName)
        {
            return states.TryGetValue(clipName, out AnimationState s) && s.playing;
        }

        public void Sample() { }
    }

    /// <summary>Keeps the time it has been simulated to; the particles are not drawn.</summary>
    public class ParticleSystem : Component
    {
        public float time { get; private set; }
        public bool isPlaying { get; private set; }

        public void Simulate(float t, bool withChildren, bool restart)
        {
            time = restart ? t : time + t;
            isPlaying = true;
        }

        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>Nothing is heard: the clips played are kept in order, with their volume.</summary>
    public class AudioSource : Behaviour
    {
        public readonly List<KeyValuePair<AudioClip, float>> played = new List<KeyValuePair<AudioClip, float>>();

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add(new KeyValuePair<AudioClip, float>(clip, volumeScale));
        }
    }
}
