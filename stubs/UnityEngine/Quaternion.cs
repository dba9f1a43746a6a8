// Stand-in for UnityEngine.Quaternion: a rotation; Euler turns about Z, then X, then Y, as Unity's does.
using System;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion Euler(float x, float y, float z)
        {
            return Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);
        }

        private static Quaternion Turn(float degrees, float axisX, float axisY, float axisZ)
        {
            float half = degrees * Mathf.Deg2Rad / 2;
            return new Quaternion(axisX * MathF.Sin(half), axisY * MathF.Sin(half), axisZ * MathF.Sin(half), MathF.Cos(half));
        }

        internal static Quaternion Inverse(Quaternion q)
        {
            // Public in Unity; here it is internal and returns the conjugate, which is the inverse
            // only for a unit quaternion.
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
    }
}
