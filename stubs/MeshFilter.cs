// Stand-in for the Unity engine: holds the mesh an object shows.
namespace UnityEngine
{
    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }
}
