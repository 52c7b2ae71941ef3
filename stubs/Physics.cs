// Stand-in for the Unity engine's physics (UnityEngine 4.x API), plain: mass 1, gravity on y, boxes
// without rotation or scale, trigger and collision messages, push-out along the shallowest axis.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public bool useGravity = true;
        internal Vector3 pending;

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            pending = pending + (mode == ForceMode.Force || mode == ForceMode.Acceleration ? force * Engine.FixedStep : force);
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }
    }

    // A box of the given size around the object's position.
    public class Collider : Component
    {
        public Vector3 center, size = new Vector3(1, 1, 1);
        public bool isTrigger;
        public float bounciness;

        public Bounds bounds { get { return new Bounds(transform.position + center, size); } }
    }

    public class Collision
    {
        public GameObject gameObject { get { return collider.gameObject; } }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider.transform; } }
        public Rigidbody rigidbody { get { return collider.rigidbody; } }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> triggers = new HashSet<(Collider, Collider)>(), contacts = new HashSet<(Collider, Collider)>();

        internal static void Reset() { triggers.Clear(); contacts.Clear(); }

        static List<Collider> Colliders()
        {
            return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).ToList();
        }

        // Overlap on each axis, or null where the boxes do not overlap.
        static Vector3? Overlap(Collider a, Collider b)
        {
            Bounds p = a.bounds, q = b.bounds;
            var o = new Vector3();
            for (int i = 0; i < 3; i++)
            {
                o[i] = Math.Min(p.max[i], q.max[i]) - Math.Max(p.min[i], q.min[i]);
                if (o[i] <= 1e-5f) return null;
            }
            return o;
        }

        internal static void Step(float dt)
        {
            foreach (GameObject g in Engine.objects.Where(g => g.activeInHierarchy).ToList())
                foreach (Rigidbody rb in g.GetComponents<Rigidbody>())
                {
                    rb.velocity = rb.velocity + rb.pending + (rb.useGravity ? new Vector3(0, -9.81f * dt, 0) : Vector3.zero);
                    rb.pending = Vector3.zero;
                    rb.position = rb.position + rb.velocity * dt;
                }
            List<Collider> all = Colliders();
            var nowTriggers = new HashSet<(Collider, Collider)>();
            var solids = new List<(Collider, Collider, float)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    bool trigger = a.isTrigger || b.isTrigger;
                    // A trigger pair is checked even when neither collider has a Rigidbody, so
                    // this stub sends trigger messages between two static colliders, unlike Unity,
                    // which needs a Rigidbody on at least one of them.
                    if (!trigger && a.rigidbody == null && b.rigidbody == null) continue;
                    Vector3? o = Overlap(a, b);
                    if (o == null) continue;
                    if (trigger) nowTriggers.Add((a, b));
                    else solids.Add((a, b, o.Value.x * o.Value.y * o.Value.z));
                }
            foreach (var (a, b) in nowTriggers.Except(triggers).ToList()) Both(a, b, "OnTriggerEnter", false);
            foreach (var (a, b) in triggers.Except(nowTriggers).ToList()) Both(a, b, "OnTriggerExit", false);
            triggers = nowTriggers;
            var nowContacts = new HashSet<(Collider, Collider)>();
            foreach (var (a, b, _) in solids.OrderByDescending(s => s.Item3))
            {
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                Vector3? o = Overlap(a, b);
                if (o == null) continue;
                PushOut(a, b, o.Value);
                nowContacts.Add((a, b));
                Both(a, b, contacts.Contains((a, b)) ? "OnCollisionStay" : "OnCollisionEnter", true);
            }
            // Pairs that stop touching are simply left out of the new set, so this stub never
            // sends OnCollisionExit, unlike Unity, which does.
            contacts = nowContacts;
        }

        static void Both(Collider a, Collider b, string message, bool collision)
        {
            if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) return;
            Engine.Send(a.gameObject, message, collision ? new Collision { collider = b } : (object)b);
            if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
                Engine.Send(b.gameObject, message, collision ? new Collision { collider = a } : (object)a);
        }

        // Moves the bodies apart along the shallowest axis; each loses its speed along it toward the
        // other, or bounces back by the larger bounciness.
        static void PushOut(Collider a, Collider b, Vector3 o)
        {
            int axis = o.x <= o.y && o.x <= o.z ? 0 : o.y <= o.z ? 1 : 2;
            float side = a.bounds.center[axis] < b.bounds.center[axis] ? -1 : 1;
            Rigidbody ra = a.rigidbody, rb = b.rigidbody;
            float share = ra != null && rb != null ? 0.5f : 1, bounce = Math.Max(a.bounciness, b.bounciness);
            Move(ra, axis, side * o[axis] * share, bounce);
            Move(rb, axis, -side * o[axis] * share, bounce);
        }

        static void Move(Rigidbody body, int axis, float by, float bounce)
        {
            if (body == null) return;
            Vector3 p = body.position, v = body.velocity;
            p[axis] += by;
            if (v[axis] * by < 0) v[axis] = -v[axis] * bounce;
            body.position = p;
            body.velocity = v;
        }

        // Hits any collider box but the ones the ray starts in.
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            foreach (Collider c in Colliders())
            {
                Bounds b = c.bounds;
                float near = 0, far = maxDistance, m = direction.magnitude;
                bool inside = true;
                for (int i = 0; i < 3; i++)
                {
                    inside &= origin[i] > b.min[i] && origin[i] < b.max[i];
                    float d = direction[i] / m;
                    if (Math.Abs(d) < 1e-6f) { if (origin[i] < b.min[i] || origin[i] > b.max[i]) far = -1; continue; }
                    float t1 = (b.min[i] - origin[i]) / d, t2 = (b.max[i] - origin[i]) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (!inside && near <= far) return true;
            }
            return false;
        }
    }
}
