// Stand-in for the Unity engine: a mesh's data, with no rendering.
namespace UnityEngine
{
    public class Mesh : Object
    {
        /// <summary>
        /// Returns the stored array itself; Unity returns a copy.
        /// </summary>
        public Vector3[] vertices { get; set; }

        public Color[] colors { get; set; }

        public Vector3[] normals { get; set; }

        public Vector2[] uv { get; set; }

        public int[] triangles { get; set; }

        public Mesh() => Clear();

        public void Clear()
        {
            vertices = new Vector3[0];
            colors = new Color[0];
            normals = new Vector3[0];
            uv = new Vector2[0];
            triangles = new int[0];
        }
    }
}
