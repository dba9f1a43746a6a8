// Stand-in for UnityEngine.WaitForSeconds: a coroutine yielding it resumes once the time has passed.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float _seconds;

        public WaitForSeconds(float seconds)
        {
            _seconds = seconds;
        }
    }
}
