using System.Collections.Generic;
using UnityEngine;

namespace QuadaNex.Useful
{
    public static class UtilsClass
    {
        /// <summary>
        /// A half turn about Y, so that a billboard faces the camera rather than away from it.
        /// </summary>
        public static readonly Quaternion k_flipQuaternion = Quaternion.Euler(0, 180, 0);

        public static T PickRandomInList<T>(this List<T> list)
        {
            return list[Random.Range(0, list.Count)];
        }

        /// <summary>
        /// Maps value from the range from1..to1 onto from2..to2, for example 51 on 2..100 gives 0.5 on
        /// 0..1.
        /// </summary>
        public static float Remap(float value, float from1, float to1, float from2, float to2)
        {
            return (value - from1) / (to1 - from1) * (to2 - from2) + from2;
        }
    }
}
