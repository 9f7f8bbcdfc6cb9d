// Stand-in for Unity: an orthographic main camera (world x,y = screen x,y / 100), rays and box colliders.
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Collider collider { get; internal set; }
    }

    public class Collider : Component
    {
        internal virtual bool Holds(Vector3 p) { return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal override bool Holds(Vector3 p)
        {
            Vector3 c = transform.position;
            return System.Math.Abs(p.x - c.x) <= size.x / 2 && System.Math.Abs(p.y - c.y) <= size.y / 2;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x / 100, position.y / 100, -10), new Vector3(0, 0, 1)); }
        public Vector3 WorldToScreenPoint(Vector3 position) { return new Vector3(position.x * 100, position.y * 100, position.z); }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            // Only the origin's x and y are tested, and the ray's direction and distance are
            // ignored, where Unity casts along the ray; the collider with the lowest z wins.
            Collider nearest = Engine.scene.SelectMany(go => go.components.OfType<Collider>())
                .Where(c => c.Holds(ray.origin)).OrderBy(c => c.transform.position.z).FirstOrDefault();
            hitInfo = new RaycastHit();
            if (nearest == null) return false;
            hitInfo = new RaycastHit { collider = nearest, point = new Vector3(ray.origin.x, ray.origin.y, nearest.transform.position.z) };
            return true;
        }
    }
}
