// Stand-in for UnityEngine's Random (engine not available here): uniform random numbers from .NET's
// shared generator.

namespace UnityEngine
{
    public static class Random
    {
        // 0..1, both ends included.
        public static float value
        {
            get { return System.Random.Shared.Next(0, 16777217) / 16777216f; }
        }

        // min..max, both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        // min..max-1: the upper bound is excluded; returns min when max <= min.
        public static int Range(int min, int max)
        {
            return max > min ? System.Random.Shared.Next(min, max) : min;
        }
    }
}
