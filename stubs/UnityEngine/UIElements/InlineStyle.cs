// Stand-in for the inline style of UnityEngine.UIElements (IStyle): display and opacity.
namespace UnityEngine.UIElements
{
    public class InlineStyle
    {
        public DisplayStyle display;
        public float opacity = 1;
    }
}
