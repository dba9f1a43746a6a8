// Stand-in for UnityEngine.AnimationCurve: a straight curve between two keys, held flat beyond them.
namespace UnityEngine
{
    public class AnimationCurve
    {
        /// <summary>
        /// Only two keys, unlike Unity's keyframe list, tangents and wrap modes.
        /// </summary>
        private float _timeStart;
        private float _valueStart;
        private float _timeEnd;
        private float _valueEnd;

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve { _timeStart = timeStart, _valueStart = valueStart, _timeEnd = timeEnd, _valueEnd = valueEnd };
        }

        public float Evaluate(float time)
        {
            float t = System.Math.Clamp((time - _timeStart) / (_timeEnd - _timeStart), 0, 1);
            return _valueStart + (_valueEnd - _valueStart) * t;
        }
    }
}
