// Stand-in for UnityEngine.Physics: OverlapBox over the colliders of the loaded scenes on the mask's
// layers, every box taken upright (the orientation is not used).
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents, Quaternion orientation, int layerMask)
        {
            return Engine.Loaded<Collider>().Where(collider =>
            {
                Transform transform = collider.transform;
                Vector3 scale = transform.localScale;
                Vector3 position = transform.position;
                return (layerMask & (1 << collider.gameObject.layer)) != 0
                    && Overlap(center.x, halfExtents.x, position.x, collider.size.x * scale.x / 2)
                    && Overlap(center.y, halfExtents.y, position.y, collider.size.y * scale.y / 2)
                    && Overlap(center.z, halfExtents.z, position.z, collider.size.z * scale.z / 2);
            }).ToArray();
        }

        private static bool Overlap(float a, float halfA, float b, float halfB)
        {
            return System.MathF.Abs(a - b) <= halfA + halfB;
        }
    }
}
