// Stand-in for the Unity engine: an orthographic camera looking along +z.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        /// <summary>
        /// Follows the screen's width over its height.
        /// </summary>
        public float aspect => (float)Screen.width / Screen.height;

        /// <summary>
        /// (0, 0) is the bottom-left of the view and (1, 1) its top-right; z is the distance
        /// from the camera.
        /// </summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3((position.x * 2f - 1f) * orthographicSize * aspect, (position.y * 2f - 1f) * orthographicSize, position.z);
        }

        /// <summary>
        /// From pixels, (0, 0) at the bottom-left of the screen.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        }
    }
}
