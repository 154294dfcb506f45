// Stand-in for the Unity engine: float maths.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180f;

        public static float Abs(float f) => Math.Abs(f);

        public static float Max(float a, float b) => Math.Max(a, b);

        public static float Sin(float f) => MathF.Sin(f);

        public static float Cos(float f) => MathF.Cos(f);

        public static float Sign(float f) => f >= 0f ? 1f : -1f;

        public static float Atan2(float y, float x) => MathF.Atan2(y, x);

        public static float Acos(float f) => MathF.Acos(f);

        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);

        /// <summary>
        /// Throws when min exceeds max, unlike Unity, which does not.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

        /// <summary>
        /// From a to b by t, clamped to 0..1.
        /// </summary>
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    }
}
