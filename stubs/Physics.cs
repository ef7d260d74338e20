// Stand-in for Unity's physics: axis-aligned box colliders, raycasts against them, and the camera.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 size = Vector3.one;

        internal Vector3 Min { get { return transform.position - Half; } }
        internal Vector3 Max { get { return transform.position + Half; } }
        /// <summary>
        /// Rotation is ignored, so boxes stay axis-aligned here, while Unity's box collider turns
        /// with its transform.
        /// </summary>
        Vector3 Half
        {
            get { return new Vector3(Math.Abs(size.x * transform.localScale.x), Math.Abs(size.y * transform.localScale.y), Math.Abs(size.z * transform.localScale.z)) * 0.5f; }
        }

        internal bool Overlaps(Collider other)
        {
            return Min.x < other.Max.x && other.Min.x < Max.x && Min.y < other.Max.y && other.Min.y < Max.y && Min.z < other.Max.z && other.Min.z < Max.z;
        }

        // distance along the ray to the box, or -1; a ray that starts inside does not hit
        internal float Cast(Vector3 origin, Vector3 direction)
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] min = { Min.x, Min.y, Min.z }, max = { Max.x, Max.y, Max.z };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return -1;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near >= 0 && near <= far ? near : -1;
        }
    }

    public class BoxCollider : Collider { }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            // This stub fills in only point; Unity also sets the hit collider, normal and
            // distance.
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0))
            {
                foreach (Collider c in g.components.OfType<Collider>().Where(c => c.enabled))
                {
                    float t = c.Cast(origin, direction);
                    if (t >= 0 && t <= distance && t < nearest) nearest = t;
                }
            }
            if (float.IsPositiveInfinity(nearest)) return false;
            hitInfo.point = origin + direction * nearest;
            return true;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, distance, layerMask);
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera mainCamera
        {
            get
            {
                GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
                return camera == null ? null : camera.GetComponent<Camera>();
            }
        }
    }
}
