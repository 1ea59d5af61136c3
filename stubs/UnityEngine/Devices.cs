// Stand-in for the Unity engine's devices and assets: time, log, application, keyboard and mouse,
// camera, renderer and material, particles, sound, animator and sprite. Nothing is drawn or heard;
// each keeps the state its calls change so a host or a test can read it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime
        {
            // Always 0.02 here. Unity's deltaTime is the measured duration of the last frame.
            get { return fixedDeltaTime; }
        }

        public static float fixedDeltaTime
        {
            get { return 0.02f; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            // Only raises the flag; the program keeps running. Unity closes the player.
            Host.QuitRequested = true;
        }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only three of Unity's key codes are present, with Unity's numbers.
        /// </summary>
        Alpha1 = 49,
        UpArrow = 273,
        DownArrow = 274,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly Dictionary<KeyCode, int> downFrame = new Dictionary<KeyCode, int>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return downFrame.TryGetValue(key, out int frame) && frame == Host.frameCount;
        }

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Host.objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && camera.isActiveAndEnabled && gameObject.CompareTag("MainCamera"))
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = MathF.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * position.z;
            float halfWidth = halfHeight * Host.ScreenWidth / Host.ScreenHeight;
            Vector3 local = new Vector3(
                (2f * position.x / Host.ScreenWidth - 1f) * halfWidth,
                (2f * position.y / Host.ScreenHeight - 1f) * halfHeight,
                position.z);
            return transform.position + transform.rotation * local;
        }
    }

    public class Material : Object
    {
        [NonSerialized]
        private readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();

        public void SetFloat(int nameID, float value)
        {
            m_Floats[nameID] = value;
        }

        public float GetFloat(int nameID)
        {
            return m_Floats.TryGetValue(nameID, out float value) ? value : 0f;
        }
    }

    public static class Shader
    {
        private static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();

        public static int PropertyToID(string name)
        {
            if (!s_Ids.TryGetValue(name, out int id))
            {
                id = s_Ids.Count + 1;
                s_Ids[name] = id;
            }
            return id;
        }
    }

    public class Renderer : Component
    {
        private Material m_Material;

        public bool enabled { get; set; } = true;

        public Material material
        {
            // The first read gives a new, empty Material. Unity gives an instance copied from the
            // renderer's shared material.
            get { return m_Material ?? (m_Material = new Material()); }
            set { m_Material = value; }
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying stays true once Play is called. Unity clears it when a non-looping system
            // finishes.
            isPlaying = true;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        // The clips played, in order: the sound device's record in place of sound.
        [NonSerialized]
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public class Animator : Behaviour
    {
        [NonSerialized]
        private readonly Dictionary<string, object> m_Parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value)
        {
            m_Parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return m_Parameters.TryGetValue(name, out object value) && (bool)value;
        }

        public void SetInteger(string name, int value)
        {
            m_Parameters[name] = value;
        }

        public int GetInteger(string name)
        {
            return m_Parameters.TryGetValue(name, out object value) ? (int)value : 0;
        }
    }

    public class Sprite : Object
    {
    }
}
