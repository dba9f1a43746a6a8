// Stand-in for UnityEngine.BoxCollider: a box centred on the object, scaled with it and kept upright.
namespace UnityEngine
{
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
    }
}
