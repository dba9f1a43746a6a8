// Stand-in for UnityEngine.UI.Image: a coloured area of the UI.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
