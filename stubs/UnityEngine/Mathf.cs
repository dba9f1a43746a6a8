// Stand-in for UnityEngine.Mathf: the float maths the scripts call.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>
        /// Public in Unity, these two constants are internal in this stub.
        /// </summary>
        internal const float Deg2Rad = MathF.PI / 180f;
        internal const float Rad2Deg = 180f / MathF.PI;

        public static float Sqrt(float f)
        {
            return MathF.Sqrt(f);
        }

        public static float Cos(float f)
        {
            return MathF.Cos(f);
        }

        public static float Tan(float f)
        {
            return MathF.Tan(f);
        }

        public static int FloorToInt(float f)
        {
            return (int)MathF.Floor(f);
        }

        public static int RoundToInt(float f)
        {
            return (int)MathF.Round(f);
        }
    }
}
