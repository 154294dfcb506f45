// Stand-in for the Unity engine: random numbers.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random _Random = new System.Random();

        public static float Range(float min, float max) => min + (float)_Random.NextDouble() * (max - min);
    }
}
