// Stand-in for UnityEngine.MonoBehaviour: a script whose messages (Awake, OnEnable, Start, FixedUpdate,
// Update, LateUpdate, OnDestroy) the Engine finds by name, with coroutines and Invoke.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool _awake;
        internal bool _started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Engine.Send(this, methodName));
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Later(this, time, () => Engine.Send(this, methodName));
        }
    }
}
