// Stand-in for the Unity engine: an orthographic camera looking along +z.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        public float aspect { get; set; } = 1f;

        /// <summary>
        /// (0, 0) is the bottom-left of the view and (1, 1) its top-right; z is the distance
        /// from the camera.
        /// </summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3((position.x * 2f - 1f) * orthographicSize * aspect, (position.y * 2f - 1f) * orthographicSize, position.z);
        }
    }
}
