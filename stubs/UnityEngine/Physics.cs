// Stand-in for UnityEngine's colliders, CharacterController, RaycastHit and Physics.Raycast (engine not
// available here): no simulation; rays are tested against the world bounds of the enabled colliders.

namespace UnityEngine
{
    public enum CollisionFlags
    {
        None = 0,
        Sides = 1,
        Above = 2,
        Below = 4
    }

    public class Collider : Component
    {
        [SerializeField]
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        // World-space box around the collider: its local box's corners through the transform.
        public Bounds bounds
        {
            // This box is computed even for a disabled collider or an inactive object, where Unity
            // gives an empty box.
            get
            {
                Bounds local = LocalBox();
                Vector3 e = local.extents;
                Vector3 lo = Vector3.zero, hi = Vector3.zero;
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = local.center + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z);
                    Vector3 p = transform.TransformPoint(corner);
                    lo = i == 0 ? p : new Vector3(Mathf.Min(lo.x, p.x), Mathf.Min(lo.y, p.y), Mathf.Min(lo.z, p.z));
                    hi = i == 0 ? p : new Vector3(Mathf.Max(hi.x, p.x), Mathf.Max(hi.y, p.y), Mathf.Max(hi.z, p.z));
                }
                return new Bounds((lo + hi) * 0.5f, hi - lo);
            }
        }

        internal virtual Bounds LocalBox()
        {
            return new Bounds(Vector3.zero, Vector3.zero);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override Bounds LocalBox()
        {
            return new Bounds(center, size);
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1; // the axis the capsule runs along: 0 x, 1 y, 2 z

        internal override Bounds LocalBox()
        {
            return CapsuleBox(center, radius, height, direction);
        }

        internal static Bounds CapsuleBox(Vector3 center, float radius, float height, int direction)
        {
            float d = 2f * radius, len = Mathf.Max(height, d);
            return new Bounds(center, new Vector3(direction == 0 ? len : d, direction == 1 ? len : d, direction == 2 ? len : d));
        }
    }

    // An upright capsule that moves by plain translation (nothing blocks it).
    public class CharacterController : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;

        public CollisionFlags Move(Vector3 motion)
        {
            if (!enabled || !gameObject.activeInHierarchy)
            {
                Debug.LogError("CharacterController.Move called on inactive controller");
                return CollisionFlags.None;
            }
            // The returned flags are always None, even where Unity reports Below for a move that
            // touches the ground.
            transform.position = transform.position + motion;
            return CollisionFlags.None;
        }

        internal override Bounds LocalBox()
        {
            return CapsuleCollider.CapsuleBox(center, radius, height, 1);
        }
    }

    public struct RaycastHit
    {
        internal Vector3 m_Point;
        internal Vector3 m_Normal;
        internal float m_Distance;
        internal Collider m_Collider;

        public Vector3 point
        {
            get { return m_Point; }
        }

        public Vector3 normal
        {
            get { return m_Normal; }
        }

        public float distance
        {
            get { return m_Distance; }
        }

        public Collider collider
        {
            get { return m_Collider; }
        }

        public Transform transform
        {
            get { return m_Collider != null ? m_Collider.transform : null; }
        }
    }

    public static class Physics
    {
        // Every layer but "Ignore Raycast" (2), as Unity's default.
        private const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        // Nearest enabled collider on an active object whose layer is in the mask. As in Unity, a
        // collider the ray starts inside is not hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (GameObject go in FrameDriver.SceneObjects)
            {
                if (go.m_destroyed || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                {
                    continue;
                }
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    if (!c.enabled)
                    {
                        continue;
                    }
                    // A capsule, or a box turned by its transform, is hit on its enclosing
                    // axis-aligned box, so the point, distance and normal can differ from Unity,
                    // which tests against the real shape.
                    Bounds b = c.bounds;
                    float d;
                    if (b.Contains(ray.origin) || !b.IntersectRay(ray, out d) || d > maxDistance || (found && d >= hitInfo.m_Distance))
                    {
                        continue;
                    }
                    found = true;
                    hitInfo.m_Collider = c;
                    hitInfo.m_Distance = d;
                    hitInfo.m_Point = ray.GetPoint(d);
                    hitInfo.m_Normal = FaceNormal(b, hitInfo.m_Point);
                }
            }
            return found;
        }

        // The outward normal of the box face nearest to a point on its surface.
        private static Vector3 FaceNormal(Bounds b, Vector3 p)
        {
            Vector3 lo = b.min, hi = b.max;
            float[] gaps = { p.x - lo.x, hi.x - p.x, p.y - lo.y, hi.y - p.y, p.z - lo.z, hi.z - p.z };
            Vector3[] normals = { Vector3.left, Vector3.right, Vector3.down, Vector3.up, Vector3.back, Vector3.forward };
            int best = 0;
            for (int i = 1; i < 6; i++)
            {
                if (Mathf.Abs(gaps[i]) < Mathf.Abs(gaps[best]))
                {
                    best = i;
                }
            }
            return normals[best];
        }
    }
}
