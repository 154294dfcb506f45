// Stand-in for the Unity engine: the frame's time, which the FrameDriver advances.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float fixedDeltaTime { get; internal set; }

        public static float time { get; internal set; }
    }
}
