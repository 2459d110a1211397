// Stand-in for the engine's services and built-in components: Application, Time, Input, Screen,
// PlayerPrefs (one number per key, kept in a file), Camera, sound and effects (devices: they log
// or remember what plays), and the box physics (Collider, CharacterController, Rigidbody).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel;

        public static void LoadLevel(string name) { Engine.pending_scene = name; }

        public static void Quit() { Engine.Log("Application.Quit"); Engine.quit = true; }

        public static void OpenURL(string url) { Engine.Log("OpenURL " + url); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool touch, escape;
        public static float touch_x, mouse_x_axis;
        public static Vector3 acceleration;
        internal static bool held, down, up;

        /// <summary>
        /// The button number is ignored, so every button reads the one touch state, unlike Unity,
        /// which tracks each button apart.
        /// </summary>
        public static bool GetMouseButton(int button) { return held; }
        public static bool GetMouseButtonDown(int button) { return down; }
        public static bool GetMouseButtonUp(int button) { return up; }
        /// <summary>
        /// y is fixed at 240 and z at 0, so only x follows the touch, unlike Unity, where y follows
        /// the pointer too.
        /// </summary>
        public static Vector3 mousePosition { get { return new Vector3(touch_x, 240, 0); } }
        public static float GetAxis(string axis) { return axis == "Mouse X" && held ? mouse_x_axis : 0; }
        public static bool GetKeyDown(KeyCode key) { return escape; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width, height, sleepTimeout;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";
        static Dictionary<string, double> values;

        static Dictionary<string, double> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, double>();
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    int space = line.LastIndexOf(' ');
                    if (space > 0) values[line.Substring(0, space)] = double.Parse(line.Substring(space + 1), CultureInfo.InvariantCulture);
                }
            return values;
        }

        static void Save()
        {
            File.WriteAllLines(path, values.Select(v => v.Key + " " + v.Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key) { return Values().TryGetValue(key, out double v) ? (int)v : 0; }

        public static float GetFloat(string key) { return Values().TryGetValue(key, out double v) ? (float)v : 0; }

        public static void SetInt(string key, int value)
        {
            // Each set rewrites the whole file at once, unlike Unity, which keeps changes in
            // memory until Save or quit.
            Values()[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values().Clear();
            Save();
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (var go in Engine.live)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
                return null;
            }
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool playOnAwake;

        internal override void Awake_Engine() { if (playOnAwake) Play(); }

        public void Play() { Engine.Log("sound " + go.name + ": " + (clip == null ? "none" : clip.name)); }

        /// <summary>
        /// Does nothing, unlike Unity, which halts the playing sound; only Play and PlayOneShot
        /// leave a trace, as log lines.
        /// </summary>
        public void Stop() { }

        public void PlayOneShot(AudioClip clip) { Engine.Log("sound " + go.name + ": " + (clip == null ? "none" : clip.name)); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;
        public bool Play() { return isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    // An axis-aligned box of size centred on its object's world position.
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        internal bool Overlaps(Vector3 at, Collider other)
        {
            Vector3 o = other.transform.position;
            return System.Math.Abs(at.x - o.x) * 2 < size.x + other.size.x
                && System.Math.Abs(at.y - o.y) * 2 < size.y + other.size.y
                && System.Math.Abs(at.z - o.z) * 2 < size.z + other.size.z;
        }
    }

    public class CharacterController : Collider
    {
        public Vector3 velocity;

        // Moves axis by axis; an axis is stopped when it would run into a solid collider.
        public void Move(Vector3 motion)
        {
            Vector3 start = transform.position, at = start;
            for (int axis = 0; axis < 3; axis++)
            {
                Vector3 next = at;
                if (axis == 0) next.x += motion.x;
                if (axis == 1) next.y += motion.y;
                if (axis == 2) next.z += motion.z;
                if (!Engine.colliders.Any(c => !c.isTrigger && !(c is CharacterController) && c.transform.root != transform.root
                        && !c.destroyed && c.go.activeInHierarchy && Overlaps(next, c) && !Overlaps(at, c)))
                    at = next;
            }
            transform.position = at;
            velocity = Time.deltaTime > 0 ? (at - start) / Time.deltaTime : Vector3.zero;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        internal Vector3 last_position;
        internal bool placed;
    }
}
