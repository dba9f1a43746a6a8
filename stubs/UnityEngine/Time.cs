// Stand-in for UnityEngine.Time: the Engine runs frames of 0.02 s, each with one physics step.
namespace UnityEngine
{
    public static class Time
    {
        public const float deltaTime = 0.02f;
        public const float fixedDeltaTime = 0.02f;
    }
}
