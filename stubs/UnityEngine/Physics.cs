// Stand-in for the engine's (UnityEngine) physics, in its plainest form: axis-aligned boxes,
// bodies that fall and are pushed out of solid boxes, trigger contacts, line and ray casts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public enum ForceMode { VelocityChange = 2 }

    public sealed class Rigidbody2D : Component
    {
        internal Vector2 force;

        public float mass = 1f;
        public float gravityScale = 1f;
        public Vector2 velocity;

        /// <summary>Gathered until the next physics step, which divides it by the mass.</summary>
        public void AddForce(Vector2 force) { this.force += force; }
    }

    /// <summary>Moves by its velocity and gravity only while it has no constraints.</summary>
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;

        /// <summary>
        /// The mode and the mass are ignored, and every force becomes a velocity change. This
        /// matches Unity only for ForceMode.VelocityChange, the one mode declared here.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }
    }

    public class Collider2D : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform;
    }

    public static class LayerMask
    {
        /// <summary>Default is 0; the user layers the scripts name have fixed numbers.</summary>
        public static int NameToLayer(string layerName)
        {
            switch (layerName)
            {
                case "Default": return 0;
                case "Ground": return 8;
                case "Player": return 9;
                default: return -1;
            }
        }
    }

    public static class Physics2D
    {
        /// <summary>The nearest enabled box on a layer in the mask that the segment crosses.</summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            RaycastHit2D hit = new RaycastHit2D();
            float nearest = float.PositiveInfinity;
            foreach (Collider2D c in Physics.Live<Collider2D>())
                if (((1 << c.gameObject.layer) & layerMask) != 0
                    && Physics.Enter(start, new Vector3(end.x - start.x, end.y - start.y, 0), Physics.Box(c), 1f, out float t) && t < nearest)
                {
                    nearest = t;
                    hit.collider = c;
                }
            return hit;
        }
    }

    public static class Physics
    {
        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<(Component, Component)> touching = new HashSet<(Component, Component)>();

        /// <summary>The nearest box that the ray enters.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
        {
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            // Distances count in lengths of ray.direction, so maxDistance is in world units only
            // for a unit direction. A box the origin is inside is hit at 0, whereas Unity skips
            // colliders the ray starts inside.
            foreach (Collider c in Live<Collider>())
                if (Enter(ray.origin, ray.direction, Box(c), maxDistance, out float t) && t < nearest)
                {
                    nearest = t;
                    hitInfo.collider = c;
                    hitInfo.transform = c.transform;
                }
            return hitInfo.collider != null;
        }

        internal static List<T> Live<T>() where T : Component
        {
            List<T> list = new List<T>();
            foreach (GameObject go in Engine.scene)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is T found && (!(c is Collider2D c2) || c2.enabled) && (!(c is Collider c3) || c3.enabled))
                            list.Add(found);
            return list;
        }

        /// <summary>Minimum and maximum corners in world space, scaled by the absolute world scale.</summary>
        internal static (Vector3, Vector3) Box(Component c)
        {
            Vector3 scale = c.transform.lossyScale;
            scale = new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z));
            Vector3 centre, half;
            if (c is BoxCollider2D b2)
            {
                centre = c.transform.position + Vector3.Scale(scale, b2.offset);
                half = Vector3.Scale(scale, new Vector3(b2.size.x, b2.size.y, 0)) / 2f + new Vector3(0, 0, float.PositiveInfinity);
            }
            else
            {
                BoxCollider b3 = (BoxCollider)c;
                centre = c.transform.position + Vector3.Scale(scale, b3.center);
                half = Vector3.Scale(scale, b3.size) / 2f;
            }
            return (centre - half, centre + half);
        }

        /// <summary>Where, as a fraction of direction, the line from origin enters the box (0 when it starts inside).</summary>
        internal static bool Enter(Vector3 origin, Vector3 direction, (Vector3 min, Vector3 max) box, float limit, out float enter)
        {
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] min = { box.min.x, box.min.y, box.min.z }, max = { box.max.x, box.max.y, box.max.z };
            enter = 0f;
            float exit = limit;
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0f)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                        return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            return enter <= exit;
        }

        static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b)
        {
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y
                && a.min.z < b.max.z && b.min.z < a.max.z;
        }

        static T BodyOf<T>(Component c) where T : Component
        {
            for (Transform t = c.transform; t != null; t = t.parent)
            {
                T body = t.GetComponent<T>();
                if (body != null)
                    return body;
            }
            return null;
        }

        /// <summary>
        /// One fixed step: bodies gain gravity and their gathered forces, move, and are pushed out
        /// of the solid boxes of other objects; then new trigger contacts are sent.
        /// </summary>
        internal static void Step(float dt)
        {
            List<Collider2D> colliders2D = Live<Collider2D>();
            List<Collider> colliders3D = Live<Collider>();
            Dictionary<Component, Component> bodyOf = new Dictionary<Component, Component>();
            foreach (Collider2D c in colliders2D)
                bodyOf[c] = BodyOf<Rigidbody2D>(c);
            foreach (Collider c in colliders3D)
                bodyOf[c] = BodyOf<Rigidbody>(c);
            foreach (Rigidbody2D body in Live<Rigidbody2D>())
            {
                body.velocity += (new Vector2(0, gravity.y * body.gravityScale) + body.force / body.mass) * dt;
                body.force = Vector2.zero;
                body.transform.position += (Vector3)(body.velocity * dt);
                foreach (Collider2D own in colliders2D)
                    if (!own.isTrigger && bodyOf[own] == body)
                        foreach (Collider2D other in colliders2D)
                            if (!other.isTrigger && other.gameObject != own.gameObject && bodyOf[other] != body)
                                PushOut(body, own, other);
            }
            // No solid box stops a 3D body here, whereas Unity resolves 3D collisions too.
            foreach (Rigidbody body in Live<Rigidbody>())
                if (body.constraints == RigidbodyConstraints.None)
                {
                    body.velocity += gravity * dt;
                    body.transform.position += body.velocity * dt;
                }
            // Only contacts that begin are reported. Nothing is sent when they end or when solid
            // boxes touch, whereas Unity also sends OnTriggerExit and collision messages.
            HashSet<(Component, Component)> now = new HashSet<(Component, Component)>();
            Contacts(colliders2D, c => c.isTrigger, c => bodyOf[c] != null, "OnTriggerEnter2D", now);
            Contacts(colliders3D, c => c.isTrigger, c => bodyOf[c] != null, "OnTriggerEnter", now);
            touching = now;
        }

        static void PushOut(Rigidbody2D body, Collider2D own, Collider2D other)
        {
            (Vector3 aMin, Vector3 aMax) = Box(own);
            (Vector3 bMin, Vector3 bMax) = Box(other);
            float x = Math.Min(aMax.x, bMax.x) - Math.Max(aMin.x, bMin.x);
            float y = Math.Min(aMax.y, bMax.y) - Math.Max(aMin.y, bMin.y);
            if (x <= 0f || y <= 0f)
                return;
            if (x < y)
            {
                body.transform.position += new Vector3(aMin.x + aMax.x < bMin.x + bMax.x ? -x : x, 0, 0);
                // Only the velocity along the push axis is cleared, with no bounce or friction,
                // unlike Unity's solver.
                body.velocity.x = 0f;
            }
            else
            {
                body.transform.position += new Vector3(0, aMin.y + aMax.y < bMin.y + bMax.y ? -y : y, 0);
                body.velocity.y = 0f;
            }
        }

        /// <summary>
        /// A trigger and another collider that begin to overlap, one of them under a body: both
        /// objects get the message once, with the other collider.
        /// </summary>
        static void Contacts<T>(List<T> colliders, Func<T, bool> trigger, Func<T, bool> underBody, string message,
            HashSet<(Component, Component)> now) where T : Component
        {
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    T a = colliders[i], b = colliders[j];
                    // Only colliders on the same object are skipped. Two colliders under one body
                    // can still report a contact, which Unity does not do for colliders of one
                    // rigidbody.
                    if (a.gameObject == b.gameObject || !(trigger(a) || trigger(b)) || !(underBody(a) || underBody(b))
                        || !Overlap(Box(a), Box(b)))
                        continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                        continue;
                    Engine.Send(a.gameObject, message, b);
                    Engine.Send(b.gameObject, message, a);
                }
        }
    }
}
