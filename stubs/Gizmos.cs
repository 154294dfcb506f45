// Stand-in for the Unity engine: the editor's gizmos; it keeps the wire cube last drawn.
namespace UnityEngine
{
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static Bounds lastWireCube { get; private set; }

        public static void DrawWireCube(Vector3 center, Vector3 size) => lastWireCube = new Bounds(center, size);
    }
}
