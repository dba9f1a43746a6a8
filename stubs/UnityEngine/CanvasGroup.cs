// Stand-in for UnityEngine.CanvasGroup: the alpha of a group of UI elements.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }
}
