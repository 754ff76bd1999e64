// Stand-in for the Unity engine's built-in components: plain holders of what the scripts set. Nothing is
// animated, drawn or played; Engine moves the bodies and meets the colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed { get; set; } = 1;
        public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public void SetTrigger(string name) { }
    }

    public class AudioBehaviour : Behaviour { }

    public sealed class AudioSource : AudioBehaviour
    {
        public float volume { get; set; } = 1;
        public void PlayOneShot(AudioClip clip) { }
    }

    public sealed class Camera : Behaviour
    {
        public static Camera main
        {
            get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); }
        }
    }

    public sealed class Canvas : Behaviour { }

    /// <summary>A box of this size around its object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }
}
