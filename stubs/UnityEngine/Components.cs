// Stand-in for the Unity engine, not Unity's code: the components that the scripts use. Nothing
// falls, no force moves a body and nothing sounds or is drawn: a Rigidbody2D keeps its velocity,
// an AudioSource tells the host that it played, a collider is a box for trigger messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }

        public float mass { get; set; } = 1f;

        /// <summary>An impulse adds force / mass to the velocity; nothing moves the body.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse)
                velocity += force / mass;
        }
    }

    /// <summary>A box: size times the absolute lossy scale, around the position plus offset.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size { get; set; } = Vector2.one;

        public Vector2 offset { get; set; }

        internal Vector2 Center => (Vector2)transform.position + offset;

        internal Vector2 Half
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Vector2(size.x * Mathf.Abs(s.x) / 2f, size.y * Mathf.Abs(s.y) / 2f);
            }
        }

        internal bool Overlaps(Collider2D other) =>
            Mathf.Abs(Center.x - other.Center.x) < Half.x + other.Half.x && Mathf.Abs(Center.y - other.Center.y) < Half.y + other.Half.y;
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public static class Physics2D
    {
        /// <summary>The enabled colliders on active objects whose box meets the circle.</summary>
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) =>
            Host.Colliders().Where(c => Meets(c, point, radius)).ToArray();

        private static bool Meets(Collider2D c, Vector2 p, float r)
        {
            float dx = Mathf.Abs(p.x - c.Center.x) - c.Half.x, dy = Mathf.Abs(p.y - c.Center.y) - c.Half.y;
            dx = dx > 0f ? dx : 0f;
            dy = dy > 0f ? dy : 0f;
            return dx * dx + dy * dy <= r * r;
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public int GetInteger(string name) => integers.TryGetValue(name, out int v) ? v : 0;

        public void SetInteger(string name, int value) => integers[name] = value;
    }

    /// <summary>Nothing sounds; a play on an enabled source of an active object is told to the host.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public float spatialBlend { get; set; }

        public void Play()
        {
            if (!enabled || !gameObject.activeInHierarchy)
                return;
            isPlaying = true;
            Host.Played.Add(name);
        }

        public void Stop() => isPlaying = false;
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = Color.white;

        public bool flipX { get; set; }

        public int sortingOrder { get; set; }

        /// <summary>A sprite is one unit square, sized by the object's scale.</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds { center = transform.position, size = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)) };
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Camera : Behaviour
    {
    }
}
