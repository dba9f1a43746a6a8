// Stand-in for UnityEngine.Random: Range of ints leaves out the maximum, Range of floats takes it in;
// InitState makes a run repeatable.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_random = new System.Random();

        public static void InitState(int seed)
        {
            s_random = new System.Random(seed);
        }

        public static int Range(int minInclusive, int maxExclusive)
        {
            return s_random.Next(minInclusive, maxExclusive);
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)(s_random.NextDouble() * (maxInclusive - minInclusive));
        }
    }
}
