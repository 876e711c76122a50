// Stand-in for the Unity engine's 2D physics: axis-aligned boxes, gravity, landing, contacts and rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Impulse,
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        /// <summary>
        /// Mass 1: the impulse is added to the velocity.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity += force;
        }
    }

    /// <summary>
    /// A box of size, centred on the transform.
    /// </summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);

        public PhysicsMaterial2D sharedMaterial { get; set; }

        internal float top => transform.position.y + size.y / 2f;
    }

    public class CapsuleCollider2D : Collider2D
    {
    }

    public class PhysicsMaterial2D : Object
    {
        public float bounciness { get; set; }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public struct LayerMask
    {
        int mask;

        public static implicit operator int(LayerMask layerMask) => layerMask.mask;
        public static implicit operator LayerMask(int mask) => new LayerMask { mask = mask };
    }

    public static class Physics2D
    {
        const float gravity = 9.81f;
        const float touch = 1e-3f;
        internal static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// The nearest collider on a layer in the mask that the ray meets within distance.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            float length = Vector2.Distance(direction, new Vector2());
            Vector2 d = direction * (1f / length);
            RaycastHit2D hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (Collider2D c in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                Vector3 centre = c.transform.position;
                float near = 0f;
                float far = distance;
                if (Slab(origin.x, d.x, centre.x, c.size.x / 2f, ref near, ref far)
                    && Slab(origin.y, d.y, centre.y, c.size.y / 2f, ref near, ref far)
                    && near < nearest)
                {
                    nearest = near;
                    hit.collider = c;
                }
            }
            return hit;
        }

        static bool Slab(float origin, float d, float centre, float half, ref float near, ref float far)
        {
            if (Math.Abs(d) < 1e-6f)
            {
                return Math.Abs(origin - centre) <= half;
            }
            float t1 = (centre - half - origin) / d;
            float t2 = (centre + half - origin) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }

        static List<Collider2D> Colliders()
        {
            return Engine.Active().SelectMany(o => o.components).OfType<Collider2D>().Where(c => !c.destroyed).ToList();
        }

        static bool Moves(Collider2D c)
        {
            return c.GetComponent<Rigidbody2D>() != null;
        }

        /// <summary>
        /// Gravity and velocity move each body; a body coming down onto a collider without a
        /// Rigidbody2D rests on its top and stops. Then each new touch gets OnCollisionEnter2D.
        /// </summary>
        internal static void Step(float dt)
        {
            List<Collider2D> colliders = Colliders();
            foreach (Rigidbody2D body in Engine.Active().Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
            {
                body.velocity += new Vector2(0f, -gravity * dt);
                Collider2D own = body.GetComponent<Collider2D>();
                float half = own == null ? 0f : own.size.y / 2f;
                float bottom = body.position.y - half;
                body.position += body.velocity * dt;
                foreach (Collider2D ground in colliders.Where(c => !Moves(c)))
                {
                    // Bodies land only on colliders without a Rigidbody2D, and only from above:
                    // sides, undersides and other bodies do not block. In Unity, dynamic bodies
                    // collide on every side.
                    if (own != null && body.velocity.y <= 0f && bottom >= ground.top - touch && body.position.y - half < ground.top
                        && Math.Abs(body.position.x - ground.transform.position.x) < (own.size.x + ground.size.x) / 2f)
                    {
                        body.position = new Vector2(body.position.x, ground.top + half);
                        // Velocity is zeroed on landing whatever the material, and bounciness on
                        // PhysicsMaterial2D is never read here. Unity would bounce a body whose
                        // bounciness is above 0.
                        body.velocity = new Vector2();
                    }
                }
            }

            var touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if (a.gameObject != b.gameObject && (Moves(a) || Moves(b)) && Touching(a, b))
                    {
                        touching.Add((a, b));
                    }
                }
            }
            // Only touches that have just begun are reported. This stub sends no OnCollisionStay2D
            // or OnCollisionExit2D, which Unity does.
            var started = touching.Where(pair => !contacts.Contains(pair)).ToList();
            contacts.Clear();
            contacts.UnionWith(touching);
            foreach ((Collider2D a, Collider2D b) in started)
            {
                Enter(a, b);
                Enter(b, a);
            }
        }

        static bool Touching(Collider2D a, Collider2D b)
        {
            Vector3 pa = a.transform.position;
            Vector3 pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) <= (a.size.x + b.size.x) / 2f + touch
                && Math.Abs(pa.y - pb.y) <= (a.size.y + b.size.y) / 2f + touch;
        }

        static void Enter(Collider2D self, Collider2D other)
        {
            if (self && other)
            {
                self.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
            }
        }
    }
}
