// Stand-in for Unity's built-in components and services that the scripts call: camera and
// raycasts, input, audio, Animation and Animator, physics bodies and colliders, the nav agent, UI,
// renderers, time, PlayerPrefs (which the host reads from and writes to a file), scene loading,
// Resources and Debug. There is no renderer, sound or physics engine: each member keeps the state
// the scripts read back, and what would be seen or heard is written to the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>The enabled Camera on an active object tagged "MainCamera".</summary>
        public static Camera main => EngineHost.objects
            .Where(o => o.activeInHierarchy && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>Perspective, 60 degree vertical field of view, on an 800x600 screen.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            // Field of view (60 degrees) and screen size (800x600) are fixed here, while Unity's
            // ScreenPointToRay uses the camera's own values.
            float tan = (float)Math.Tan(Math.PI / 6);
            var local = new Vector3((pos.x / 800f * 2 - 1) * tan * 800f / 600f, (pos.y / 600f * 2 - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled BoxCollider hit, each taken as an axis-aligned box of its size.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float best = float.MaxValue;
            // Only BoxColliders are tested, each as an axis-aligned box that ignores rotation and
            // scale, while Unity's Raycast hits every collider shape in its true orientation.
            foreach (BoxCollider box in EngineHost.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()))
            {
                if (!box.enabled) continue;
                float near = float.MinValue, far = float.MaxValue;
                int axis = -1;
                Vector3 c = box.transform.position;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] lo = { c.x - box.size.x / 2, c.y - box.size.y / 2, c.z - box.size.z / 2 };
                float[] hi = { c.x + box.size.x / 2, c.y + box.size.y / 2, c.z + box.size.z / 2 };
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    if (Math.Abs(d[i]) < 1e-9f) { miss = o[i] < lo[i] || o[i] > hi[i]; continue; }
                    float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                    if (t1 > t2) (t1, t2) = (t2, t1);
                    if (t1 > near) { near = t1; axis = i; }
                    far = Math.Min(far, t2);
                    miss = near > far;
                }
                if (miss || far < 0 || axis < 0) continue;
                // A ray that starts inside a box hits it at distance 0 here, while Unity's Raycast
                // skips colliders that contain the ray's origin.
                float dist = Math.Max(near, 0);
                if (dist >= best) continue;
                best = dist;
                float[] n = new float[3];
                n[axis] = d[axis] > 0 ? -1 : 1;
                hitInfo = new RaycastHit { point = ray.origin + ray.direction * dist, normal = new Vector3(n[0], n[1], n[2]) };
            }
            return best < float.MaxValue;
        }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static bool mouseDown;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        /// <summary>
        /// An axis never set reads 0 here, while Unity throws for an axis name not defined in its
        /// input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => EngineHost.Log("sound: " + (clip == null ? "(none)" : clip.name));
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public sealed class AnimationClip : Object
    {
        public AnimationClip(string name) { this.name = name; }
    }

    public sealed class AnimationState
    {
        public float speed = 1f;
    }

    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
        internal string current;

        public void AddClip(AnimationClip clip, string newName) => clips[newName] = new AnimationState();

        /// <summary>False when no clip of that name is held.</summary>
        public bool Play(string animation)
        {
            if (!clips.ContainsKey(animation)) return false;
            current = animation;
            return true;
        }

        /// <summary>
        /// Switches at once with no blend, unlike Unity's CrossFade, which fades over time.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);
        public bool IsPlaying(string animation) => current == animation;
        public AnimationState this[string name] => clips.TryGetValue(name, out var s) ? s : null;
    }

    public sealed class Animator : Behaviour
    {
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        /// <summary>
        /// Any name is stored here, while Unity's Animator logs a warning and changes nothing for a
        /// parameter its controller does not define.
        /// </summary>
        public void SetBool(string name, bool value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) && v is int i ? i : 0;
        public void SetInteger(string name, int value) => parameters[name] = value;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public sealed class BoxCollider : Collider
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public sealed class CapsuleCollider : Collider { }

    public sealed class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        /// <summary>Moves its object, never below the ground plane y = 0.</summary>
        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            isGrounded = p.y <= 0;
            if (isGrounded) p.y = 0;
            transform.position = p;
        }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;

        public void AddForce(Vector3 force)
        {
            // The force is added straight to velocity, while Unity's default force mode scales it
            // by the physics time step and divides it by mass.
            if (!isKinematic) velocity = velocity + force;
        }
    }

    public sealed class Collision
    {
        public Collider collider;
        public GameObject gameObject => collider.gameObject;
    }

    public sealed class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Material(string name) { this.name = name; }
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var v) ? v : Vector2.zero;
    }

    public sealed class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = new Material[0];
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();

        /// <summary>For the host: the values saved in that file, one "int|string TAB key TAB value" a line; no file, none.</summary>
        internal static void Read(string path)
        {
            if (!File.Exists(path)) return;
            foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t', 3)).Where(f => f.Length == 3))
                values[f[1]] = f[0] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
        }

        /// <summary>For the host: writes every value to that file, as the player saves them when it quits.</summary>
        internal static void Write(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, values.Select(v => v.Value is int i ? "int\t" + v.Key + "\t" + i.ToString(CultureInfo.InvariantCulture) : "string\t" + v.Key + "\t" + v.Value));
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => EngineHost.pendingScene = name;
        public static void OpenURL(string url) => EngineHost.Log("url: " + url);
    }

    /// <summary>
    /// Load never gives null here, because a missing path yields a blank placeholder, while Unity's
    /// Resources.Load returns null.
    /// </summary>
    public static class Resources
    {
        /// <summary>The prefab registered under that path, else a blank placeholder of that name.</summary>
        public static Object Load(string path) =>
            EngineHost.prefabs.TryGetValue(path, out var prefab) ? prefab : EngineHost.Prefab(path, new GameObject(path));
    }

    public static class Debug
    {
        public static void Log(object message) => EngineHost.Log(message?.ToString());
        public static void LogError(object message) => EngineHost.Log("error: " + message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
    }
}

namespace UnityEngine.AI
{
    /// <summary>Moves its object straight toward the destination at speed units a second; there is no mesh.</summary>
    public sealed class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        internal Vector3? destination;
        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public sealed class Image : Behaviour
    {
        float fill = 1f;
        /// <summary>Kept within 0..1.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }

    public sealed class Text : Behaviour
    {
        public string text = "";
    }

    public sealed class Button : Behaviour { }
}
