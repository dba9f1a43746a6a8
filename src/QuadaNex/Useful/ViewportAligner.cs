/*
 * Billboard helper that turns an object to match the main camera's rotation every frame. It also
 * scales the object in proportion to its distance from the camera, so it keeps a roughly constant
 * size on screen. It also runs in edit mode.
 */
using UnityEngine;

namespace QuadaNex.Useful
{
    [ExecuteInEditMode]
    public class ViewportAligner : MonoBehaviour
    {
        [SerializeField] private bool _activeUpdate = true;
        [SerializeField] private bool _flip = true;
        [SerializeField] private float _scaleByDistanceCoef = 1;
        private float distance;
        private Vector3 scaleByDistance;
        /// <summary>
        /// Cached in both OnEnable and Start, so a camera tagged main after enabling is still
        /// picked up.
        /// </summary>
        Camera _mainCamera;

        private void OnEnable()
        {
            _mainCamera = Camera.main;
        }

        private void Start()
        {
            _mainCamera = Camera.main;
        }

        /// <summary>
        /// LateUpdate runs after every Update, so camera moves made there are already applied.
        /// </summary>
        private void LateUpdate()
        {
            if (_activeUpdate && _mainCamera)
            {
                transform.rotation = _flip
                    ? _mainCamera.transform.rotation * UtilsClass.k_flipQuaternion
                    : _mainCamera.transform.rotation;

                // Example: at 10 units with a coefficient of 0.1, the scale becomes (1, 1, 1).
                distance = Vector3.Distance(transform.position, _mainCamera.transform.position);
                scaleByDistance.x = distance * _scaleByDistanceCoef;
                scaleByDistance.y = distance * _scaleByDistanceCoef;
                scaleByDistance.z = distance * _scaleByDistanceCoef;
                transform.localScale = scaleByDistance;
            }
        }
    }
}
