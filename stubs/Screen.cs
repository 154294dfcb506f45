// Stand-in for the Unity engine: the screen's size in pixels, which a test may change as a
// device's rotation would.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 640;

        public static int height { get; set; } = 960;
    }
}
