// Stand-in for Unity's physics: colliders with axis-aligned bounds, and Physics.Raycast against them.
using System.Linq;

namespace UnityEngine
{
    public partial class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = Vector3.one;
        /// <summary>
        /// These bounds ignore the transform's rotation and treat every collider, spheres included,
        /// as a box, unlike Unity's Collider.bounds, which encloses the rotated shape.
        /// </summary>
        public Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(transform.lossyScale, size));
    }
    public partial class BoxCollider : Collider { }
    public partial class SphereCollider : Collider { }

    public partial struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public partial struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public static partial class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity);
        // The nearest enabled collider of an active object whose bounds the ray enters.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            float best = maxDistance;
            foreach (var c in Object.FindObjectsOfType<Collider>().Where(c => c.enabled))
            {
                if (!Enter(ray, c.bounds, out float d) || d > best) continue;
                best = d;
                // The hit carries only the collider here, while Unity also fills point, normal and
                // distance.
                hit = new RaycastHit { collider = c };
            }
            return hit.collider != null;
        }

        static bool Enter(Ray ray, Bounds b, out float distance)
        {
            float near = 0f, far = float.PositiveInfinity;
            distance = 0f;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i], min = b.min[i], max = b.max[i];
                if (System.Math.Abs(d) < 1e-8f) { if (o < min || o > max) return false; continue; }
                float t1 = (min - o) / d, t2 = (max - o) / d;
                if (t1 > t2) (t1, t2) = (t2, t1);
                near = System.Math.Max(near, t1); far = System.Math.Min(far, t2);
                if (near > far) return false;
            }
            distance = near;
            return true;
        }
    }
}
