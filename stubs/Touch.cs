// Stand-in for the Unity engine: a finger on the screen, in pixels.
namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position { get; set; }
    }
}
