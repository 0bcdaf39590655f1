// Stand-in for Unity's physics: axis-aligned box colliders at the transform's position, raycasts, and a per-frame
// rigidbody move that sends OnCollisionEnter / OnTriggerEnter when a box with a rigidbody, kinematic ones included
// (Unity's "all contact pairs" mode), starts to overlap another. No gravity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        /// <summary>
        /// Every non-box collider is a unit cube here, and bounds ignore the transform's rotation
        /// and scale, while Unity's colliders take their own shape and follow both.
        /// </summary>
        internal virtual Vector3 Size { get { return new Vector3(1, 1, 1); } }
        internal Vector3 Min { get { return transform.position - Size * 0.5f; } }
        internal Vector3 Max { get { return transform.position + Size * 0.5f; } }
        internal bool Live { get { return this && enabled && gameObject.activeInHierarchy && !gameObject.isAsset; } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 Size { get { return size; } }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public struct ContactPoint
    {
        public Vector3 normal;
    }

    public class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        const float Epsilon = 1e-4f;
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (GameObject g in Engine.SceneObjects())
                foreach (Component c in g.components)
                    if (c is Collider col && col.Live) list.Add(col);
            return list;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            RaycastHit hit;
            return Cast(new Ray(origin, direction), out hit, maxDistance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Cast(new Ray(origin, direction), out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Cast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        /// <summary>The nearest hit, triggers included, skipping colliders that contain the origin.</summary>
        static bool Cast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (Collider c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 min = c.Min, max = c.Max;
                bool inside = true;
                float tNear = 0, tFar = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    float o = ray.origin[i], d = ray.direction[i];
                    if (o <= min[i] + Epsilon || o >= max[i] - Epsilon) inside = false;
                    if (Math.Abs(d) < 1e-7f)
                    {
                        if (o < min[i] - Epsilon || o > max[i] + Epsilon) { tNear = float.MaxValue; break; }
                        continue;
                    }
                    float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
                    tNear = Math.Max(tNear, Math.Min(t1, t2));
                    tFar = Math.Min(tFar, Math.Max(t1, t2));
                }
                if (inside || tNear > tFar + Epsilon || tNear > maxDistance + Epsilon || tNear >= best) continue;
                best = tNear;
                hitInfo = new RaycastHit { collider = c };
            }
            return hitInfo.collider != null;
        }

        static float Overlap(Collider a, Collider b, int axis)
        {
            return Math.Min(a.Max[axis], b.Max[axis]) - Math.Max(a.Min[axis], b.Min[axis]);
        }

        /// <summary>Moves each non-kinematic rigidbody by its velocity and reports the new overlaps of every rigidbody.</summary>
        internal static void Simulate()
        {
            List<Collider> colliders = Colliders();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            foreach (Collider a in colliders)
            {
                Rigidbody body = a.GetComponent<Rigidbody>();
                if (body == null || body.isKinematic) continue;
                // Bodies move by their velocity with no push-out, so boxes that meet pass into
                // each other, while Unity's solver separates them.
                a.transform.position = a.transform.position + body.velocity * Engine.FrameTime;
            }
            foreach (Collider a in colliders)
            {
                if (a.GetComponent<Rigidbody>() == null) continue;
                foreach (Collider b in colliders)
                {
                    if (b.gameObject == a.gameObject) continue;
                    int axis = 0;
                    float least = float.MaxValue;
                    for (int i = 0; i < 3; i++)
                    {
                        float o = Overlap(a, b, i);
                        if (o < least) { least = o; axis = i; }
                    }
                    if (least <= Epsilon) continue;
                    (Collider, Collider) pair = a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
                    if (!now.Add(pair) || touching.Contains(pair)) continue;
                    // Only the first frame of an overlap sends a message; there is no Stay or Exit
                    // message, which Unity also sends.
                    Contact(a, b, axis);
                    Contact(b, a, axis);
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Contact(Collider self, Collider other, int axis)
        {
            Vector3 normal = Vector3.zero;
            normal[axis] = self.transform.position[axis] >= other.transform.position[axis] ? 1 : -1;
            Collision collision = new Collision { gameObject = other.gameObject, contacts = new[] { new ContactPoint { normal = normal } } };
            // Disabled behaviours get nothing here, while Unity delivers collision and trigger
            // messages to disabled MonoBehaviours too.
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour b && b.enabled && b.awoken)
                {
                    if (self.isTrigger || other.isTrigger) Engine.Send(b, "OnTriggerEnter", other);
                    else Engine.Send(b, "OnCollisionEnter", collision);
                }
        }
    }
}
