// Stand-in for the engine's (UnityEngine) parts the scripts set: renderers, materials, text, sound,
// animation and the camera. They hold their values; nothing is drawn or sounds.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public sealed class AudioClip : Object { }

    public sealed class PhysicsMaterial2D : Object
    {
        public float bounciness;
    }

    public sealed class Material : Object
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Texture mainTexture;

        public void SetColor(string propertyName, Color color) { values[propertyName] = color; }

        public void SetTextureOffset(string propertyName, Vector2 offset) { values[propertyName + "_offset"] = offset; }

        public void SetTextureScale(string propertyName, Vector2 scale) { values[propertyName + "_scale"] = scale; }
    }

    public class Renderer : Component
    {
        Material ownMaterial;

        public bool enabled = true;

        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material()); }
            set { ownMaterial = value; }
        }
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1);
    }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }

    /// <summary>Playing marks the source as playing until it is stopped.</summary>
    public sealed class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void PlayOneShot(AudioClip oneShot) { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public sealed class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }

        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    /// <summary>A clip's state: its speed, and its length in seconds at speed 1.</summary>
    public sealed class AnimationState
    {
        public float speed = 1f;
        public float length = 1f;
    }

    /// <summary>
    /// Legacy animation: one state per clip name; a clip plays for its length divided by its
    /// speed, in game time. Nothing is moved.
    /// </summary>
    public sealed class Animation : Component
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        float playingUntil = float.NegativeInfinity;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState state))
                    states[name] = state = new AnimationState();
                return state;
            }
        }

        public bool isPlaying { get { return Time.time < playingUntil; } }

        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            playingUntil = Time.time + state.length / state.speed;
            return true;
        }
    }

    /// <summary>An orthographic camera on a screen of a fixed size.</summary>
    public sealed class Camera : Component
    {
        internal const float ScreenWidth = 800f, ScreenHeight = 480f;

        public bool enabled = true;
        public float orthographicSize = 5f;

        internal float halfWidth { get { return orthographicSize * ScreenWidth / ScreenHeight; } }

        /// <summary>The enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.scene)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled && go.tag == "MainCamera" && go.activeInHierarchy)
                        return camera;
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Ray(new Vector3(centre.x + (position.x / ScreenWidth * 2f - 1f) * halfWidth,
                centre.y + (position.y / ScreenHeight * 2f - 1f) * orthographicSize, centre.z), Vector3.forward);
        }
    }
}
