// Stand-in for the Unity engine (a host program that is not here): only what the game's scripts call.
// No physics simulation: rays are tested against collider boxes, and contacts are delivered by the host.
namespace UnityEngine
{
    public struct Ray
    {
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest collider box of an active object that the ray meets within maxDistance; a box
        /// that holds the origin is not hit.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float nearest = maxDistance;
            foreach (GameObject go in Scene.objects)
            {
                Collider c = go.GetComponent<Collider>();
                if (c == null || !go.activeInHierarchy) continue;
                Vector3 min = go.transform.position + c.center - c.size / 2f;
                Vector3 max = min + c.size;
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                if (Slab(origin.x, d.x, min.x, max.x, ref enter, ref exit) && Slab(origin.y, d.y, min.y, max.y, ref enter, ref exit)
                    && Slab(origin.z, d.z, min.z, max.z, ref enter, ref exit) && enter >= 0f && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float enter, ref float exit)
        {
            if (System.Math.Abs(direction) < 1e-6f) return origin >= min && origin <= max;
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            enter = System.Math.Max(enter, System.Math.Min(t1, t2));
            exit = System.Math.Min(exit, System.Math.Max(t1, t2));
            return enter <= exit;
        }
    }

    public class Collision
    {
        public Collision(Collider other)
        {
            collider = other;
        }

        public Collider collider { get; private set; }
        public Transform transform { get { return collider.transform; } }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class ControllerColliderHit
    {
        public ControllerColliderHit(Collider other)
        {
            collider = other;
        }

        public Collider collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }
}
