// Stand-in for UnityEngine.Transform: position, rotation and scale in a hierarchy. A parent's position
// and rotation carry its children; its scale does not.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform _parent;
        internal readonly List<Transform> _children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent => _parent;

        internal Transform root => _parent == null ? this : _parent.root;

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition;
            set => localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
        }

        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        /// <summary>
        /// Setting it turns the object to look along the direction, its up staying toward +Y.
        /// </summary>
        public Vector3 forward
        {
            get => rotation * Vector3.forward;
            set
            {
                Vector3 direction = value.normalized;
                rotation = Quaternion.Euler(-System.MathF.Asin(direction.y) * Mathf.Rad2Deg, System.MathF.Atan2(direction.x, direction.z) * Mathf.Rad2Deg, 0);
            }
        }

        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            _parent?._children.Remove(this);
            _parent = parent;
            parent?._children.Add(this);
            // When worldPositionStays is true, Unity also keeps the world scale by changing
            // localScale; here only position and rotation are kept.
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
        }
    }
}
