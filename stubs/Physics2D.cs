// Stand-in for the Unity engine: 2D physics queries, over the enabled box colliders of active
// objects.
using System.Linq;

namespace UnityEngine
{
    public static class Physics2D
    {
        /// <summary>
        /// The collider whose box holds the point, the one with the lowest z where several do;
        /// null where none does.
        /// </summary>
        public static Collider2D OverlapPoint(Vector2 point)
        {
            return GameObject._All.Where(gameObject => gameObject.activeInHierarchy)
                .SelectMany(gameObject => gameObject._Components.OfType<BoxCollider2D>())
                .Where(collider => collider.enabled && Holds(collider, point))
                .OrderBy(collider => collider.transform.position.z).FirstOrDefault();
        }

        static bool Holds(BoxCollider2D collider, Vector2 point)
        {
            Transform transform = collider.transform;
            Vector3 local = Quaternion.Inverse(transform.rotation) * (new Vector3(point.x, point.y, transform.position.z) - transform.position);
            return Mathf.Abs(local.x - collider.offset.x) <= collider.size.x / 2f && Mathf.Abs(local.y - collider.offset.y) <= collider.size.y / 2f;
        }
    }
}
